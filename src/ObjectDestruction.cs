/*
 * Destroys its own object when a collider tagged "Silly" enters its trigger, but only while the
 * static Player.playerPower is true.
 */
using System;
using UnityEngine;

[Serializable]
public class ObjectDestruction : MonoBehaviour
{
    public ObjectDestruction()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter(Collider coll)
    {
        if (Player.playerPower
            && coll.gameObject.CompareTag("Silly"))
        {
            Destroy(gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
