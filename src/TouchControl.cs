/*
 * Turns each touch that begins this frame into a click. It casts a ray from this object's camera
 * through the touch point and sends OnMouseDown to the object hit, so touches drive the buttons'
 * click handlers.
 */
using System;
using UnityEngine;

[Serializable]
public class TouchControl : MonoBehaviour
{
    public TouchControl()
    {
    }

    public virtual void Update()
    {
        RaycastHit hitInfo;
        hitInfo = new RaycastHit();
        for (int i = 0; i < Input.touchCount; i++)
        {
            if (Input.GetTouch(i).phase == TouchPhase.Began)
            {
                Ray ray = camera.ScreenPointToRay(Input.GetTouch(i).position);
                if (Physics.Raycast(ray, out hitInfo))
                {
                    hitInfo.transform.gameObject.SendMessage("OnMouseDown");
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
