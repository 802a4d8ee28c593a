// The engine's part: builds the game level as its scene would hold it, from the scripts in src/,
// and plays it at 60 frames a second on the stand-in engine.
// dotnet run --project example -- [seconds at which key "a" is released ...]
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

// Each argument is a time in seconds, parsed with the invariant culture so "2.5" means 2.5 in any
// locale. A non-number throws before the scene is built, and with no arguments "a" is never
// released.
var releases = args.Select(a => float.Parse(a, CultureInfo.InvariantCulture)).ToList();
Screen.width = 480;
Screen.height = 800;

// Inactive objects serve as prefabs. Host.Live skips them, so they get no Start, Update or
// trigger, while Instantiate makes active copies of them.
GameObject Prefab(string name) => new GameObject(name) { active = false };
GameObject Solid(GameObject go, float size)
{
    // The box is 10 deep so that objects at z 0 always overlap on that axis. In x and y, two
    // solids touch when their centres are closer than half their sizes summed; for example, the
    // player (10) and a fruit (40) touch within 25.
    go.AddComponent<Collider>().size = new Vector3(size, size, 10);
    return go;
}
var popup = Prefab("scorePopup");
var eating = Prefab("soundFruitEating");
GameObject Fruit<T>(string name) where T : Component, new()
{
    var fruit = Solid(Prefab(name), 40);
    fruit.AddComponent<FruitsRotate>();
    // dynamic lets each collider type be given scorePopup and soundFruitEating with one generic
    // helper. The fields are found at run time, so a type lacking either one throws there.
    dynamic collider = fruit.AddComponent<T>();
    collider.scorePopup = popup;
    collider.soundFruitEating = eating;
    return fruit;
}

var camera = new GameObject("Main Camera");
camera.AddComponent<Camera>();
camera.AddComponent<CameraScript>().playerName = "Silly";
camera.AddComponent<TouchControl>();

var player = Solid(new GameObject("Silly") { tag = "Silly" }, 10);
player.AddComponent<Animation>();
var runner = player.AddComponent<Player>();
runner.wall01 = Prefab("wall01");
runner.wall02 = Prefab("wall02");
runner.wall03 = Prefab("wall03");
runner.soundSillyDead = Prefab("soundSillyDead");
player.AddComponent<JumpInstantiate>().jumpSound = Prefab("soundJump");

var score = new GameObject("Score");
score.AddComponent<Score>();
score.AddComponent<DisableObject>();

var bomb = Solid(Prefab("bomb"), 40);
var bombRotate = bomb.AddComponent<BombRotate>();
bombRotate.explodeEffect = Prefab("explodeEffect");
bombRotate.soundExploding = Prefab("soundExploding");
var spawner = new GameObject("FruitSpawn");
spawner.transform.position = new Vector3(34, 250, 0);
var spawn = spawner.AddComponent<FruitSpawn>();
spawn.fruitA = Fruit<FruitColliderA>("fruitA");
spawn.fruitB = Fruit<FruitColliderB>("fruitB");
spawn.fruitC = Fruit<FruitColliderC>("fruitC");
spawn.fruitD = Fruit<FruitColliderD>("fruitD");
spawn.fruitE = bomb;

var obstacle = Solid(new GameObject("Obstacle") { tag = "ObstaclesR" }, 20);
obstacle.transform.position = new Vector3(34, 700, 0);

var runSound = new GameObject("RunSound");
runSound.AddComponent<AudioSource>();
new GameObject("RunSoundControl").AddComponent<RunSoundPauseControl>().runSoundObject = runSound;

var panel = new GameObject("DeadPanel");
panel.transform.position = new Vector3(0, -1000, 0);
panel.AddComponent<PlayerDeadGUI>().deadGraphics = panel;
panel.AddComponent<EnableObjectDead>();
panel.AddComponent<DeadScore>();

const float step = 1f / 60;
string Drawn() => string.Join(" ", GUI.drawn.Select(d => d.text));
float gone = -1;
// Runs until 30 seconds of game time, or until 2 seconds after the player is first found gone,
// whichever comes first.
for (int frame = 1; Time.time < 30 && (gone < 0 || Time.time < gone + 2); frame++)
{
    // A release at time t is sent on the frame whose span (time, time + step] holds it. Host
    // clears keysUp after every frame, so the key counts for that frame only.
    if (releases.Any(t => Time.time < t && t <= Time.time + step))
        Input.keysUp.Add("a");
    Host.Frame(step);
    // !player uses Object's bool conversion, which turns false once the end of a frame has
    // destroyed the player. gone keeps the first such time.
    if (gone < 0 && !player)
        gone = Time.time;
    // Prints once every 60 frames, which is about once a second of game time at timeScale 1.
    if (frame % 60 == 0)
        Console.WriteLine(player
            ? $"{Time.time,4:0}s  height {player.transform.position.y,6:0.0}  wall {(runner.sillyPosition == 0 ? "right" : "left ")}  score {Drawn()}"
            : $"{Time.time,4:0}s  the player is gone");
}
// GetInt gives 0 for a key that was never set, so an unsaved high score prints as 0.
Console.WriteLine($"final score {Drawn()}  HighScore {PlayerPrefs.GetInt("HighScore")}  playerCount {PlayerPrefs.GetInt("playerCount")}");
