/*
 * Spawns the jump sound while the player is alive and Player.sillyJump is set. jumpStat 2 marks a
 * spawned sound, and Active, started from Update each frame, resets it to 0 after one second.
 */
using System.Collections;
using System;
using UnityEngine;

[Serializable]
public class JumpInstantiate : MonoBehaviour
{
    public GameObject jumpSound;
    public int jumpStat;

    public JumpInstantiate()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        StartCoroutine(Active());
        Jump();
    }

    public virtual void Jump()
    {
        if (Player.playerAlive && Player.sillyJump)
        {
            // jumpStat is set to 1 on each such frame before the test, so the sound spawns
            // whenever audio is unpaused.
            jumpStat = 1;
            if ((AudioControl.audioPause == 0) && (jumpStat == 1))
            {
                Instantiate(jumpSound, transform.position, transform.rotation);
                jumpStat = 2;
            }
        }
    }

    public virtual IEnumerator Active()
    {
        if (jumpStat == 2)
        {
            yield return new WaitForSeconds(1);
            jumpStat = 0;
        }
    }

    public virtual void Main()
    {
    }
}
