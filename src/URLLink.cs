/*
 * Opens the URL stored in link through Application.OpenURL when the object is clicked or touched.
 */
using System;
using UnityEngine;

[Serializable]
public class URLLink : MonoBehaviour
{
    public string link;

    public URLLink()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnMouseDown()
    {
        Application.OpenURL(link);
    }

    public virtual void Main()
    {
    }
}
