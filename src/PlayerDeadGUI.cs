/*
 * Once Player.playerAlive turns false, this waits one second and then shows the death graphics by
 * moving them to y 0 and setting the DisableObject and EnableObject flags. Update starts
 * PlayerCheck every frame, so after death a new one-second wait begins each frame, and DeadLoad
 * repeats every frame from then on.
 */
using System.Collections;
using System;
using UnityEngine;

[Serializable]
public class PlayerDeadGUI : MonoBehaviour
{
    public bool dead;
    public string gameScene;
    public GameObject deadGraphics;
    public float playerCheck;

    public PlayerDeadGUI()
    {
    }

    public virtual void Start()
    {
        dead = false;
    }

    public virtual void Update()
    {
        StartCoroutine(PlayerCheck());
    }

    public virtual void DeadLoad()
    {
        if (dead)
        {
            Vector3 position = deadGraphics.transform.position;
            position.y = 0;
            deadGraphics.transform.position = position;
            Disable();
        }
    }

    public virtual IEnumerator PlayerCheck()
    {
        if (!Player.playerAlive)
        {
            playerCheck = Player.playerPosition;
            yield return new WaitForSeconds(1);
            dead = true;
            DeadLoad();
        }
    }

    public virtual void Disable()
    {
        DisableObject.offGUI = 1;
        EnableObject.onGUI = 1;
    }

    public virtual void Main()
    {
    }
}
