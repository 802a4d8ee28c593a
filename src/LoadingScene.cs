/*
 * Checks each frame how much of levelName has streamed in and loads that level once the progress
 * reaches 1, which means it is fully available.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadingScene : MonoBehaviour
{
    public string levelName;

    public LoadingScene()
    {
    }

    public virtual void Update()
    {
        if (Application.GetStreamProgressForLevel(levelName) == 1)
        {
            Application.LoadLevel(levelName);
        }
    }

    public virtual void Main()
    {
    }
}
