using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// The tests share the engine's static state, so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene on a 480 x 800 screen and builds the objects its scripts need,
/// as the game's scenes hold them.
/// </summary>
public abstract class Scene
{
    protected const float Step = 1f / 60;

    protected Scene()
    {
        Host.Reset();
        Screen.width = 480;
        Screen.height = 800;
        AudioControl.audioPause = 0;
        Pause.pauseStatus = false;
        Player.playerPower = false;
        Player.playerPosition = 0;
    }

    protected static GameObject Prefab(string name)
    {
        return new GameObject(name) { active = false };
    }

    protected static GameObject Solid(GameObject go, float size)
    {
        go.AddComponent<Collider>().size = new Vector3(size, size, 10);
        return go;
    }

    protected static GameObject Tagged(string name, float x, float y)
    {
        var go = Solid(new GameObject(name) { tag = name }, 10);
        go.transform.position = new Vector3(x, y, 0);
        return go;
    }

    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
            Host.Frame(Step);
    }

    protected static List<GameObject> Copies(string name)
    {
        return Host.scene.Where(go => go.name == name + "(Clone)").ToList();
    }

    protected static void Tap(Component button)
    {
        button.gameObject.SendMessage("OnMouseDown");
    }

    /// <summary>
    /// The player as the game level holds it, started and then set on the right wall.
    /// </summary>
    protected static Player NewPlayer()
    {
        var go = Solid(new GameObject("Silly") { tag = "Silly" }, 10);
        go.AddComponent<Animation>();
        var player = go.AddComponent<Player>();
        player.wall01 = Prefab("wall01");
        player.wall02 = Prefab("wall02");
        player.wall03 = Prefab("wall03");
        player.soundSillyDead = Prefab("soundSillyDead");
        Host.Frame(Step);
        player.sillyPosition = 0;
        return player;
    }
}
