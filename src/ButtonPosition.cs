/*
 * Every frame, reads the screen size in pixels and moves this object's world x and y to the
 * negative of the set percentages of that size, leaving z unchanged.
 */
using UnityEngine;

[System.Serializable]
public class ButtonPosition : MonoBehaviour
{
    public float screenWidth = 0f;
    public float screenHeight = 0f;
    public float xPercent = 0f;
    public float yPercent = 0f;
    public float transX = 0f;
    public float transY = 0f;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        screenWidth = UnityEngine.Screen.width;
        screenHeight = UnityEngine.Screen.height;
        // A screen 800 wide with xPercent 25 gives transX -200; the pixel result is used directly
        // as a world coordinate.
        transX = 0 - screenWidth * xPercent / 100;
        transY = 0 - screenHeight * yPercent / 100;
        this.Position();
    }

    public virtual void Position()
    {
        float newX = transX;
        // x and y are set in two separate read-modify-write steps on transform.position.
        Vector3 positionX = this.transform.position;
        positionX.x = newX;
        this.transform.position = positionX;
        float newY = transY;
        Vector3 positionY = this.transform.position;
        positionY.y = newY;
        this.transform.position = positionY;
    }

    public virtual void Main()
    {
    }
}
