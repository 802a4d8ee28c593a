/*
 * Checks fruit and bomb pickups against an object tagged "Silly" at the origin. Each prefab is an
 * inactive object, each test steps whole frames, and its results are read by counting the
 * "(Clone)" copies left in the scene. The copies of popups, sounds and effects build up over a
 * test because nothing clears them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PickupTests : Scene
{
    /// <summary>
    /// Builds a fruit prefab with a 40-unit collider, a FruitsRotate and a collider script of type
    /// T. The script is set through dynamic because each collider type has its own scorePopup and
    /// soundFruitEating fields and no shared type is used here.
    /// </summary>
    static GameObject Fruit<T>(string name) where T : Component, new()
    {
        var fruit = Solid(Prefab(name), 40);
        fruit.AddComponent<FruitsRotate>();
        dynamic collider = fruit.AddComponent<T>();
        collider.scorePopup = Prefab("scorePopup");
        collider.soundFruitEating = Prefab("soundFruitEating");
        return fruit;
    }

    [Fact]
    public void ASpawnerMakesOneFruitAndSillyEatsEachForItsPoints()
    {
        Tagged("Silly", 0, 0);
        // fruitE gets no collider script; it only feeds the spawner, and the four-element Zip
        // below drops it.
        var fruits = new[] { Fruit<FruitColliderA>("fruitA"), Fruit<FruitColliderB>("fruitB"), Fruit<FruitColliderC>("fruitC"), Fruit<FruitColliderD>("fruitD"), Prefab("fruitE") };
        var spawner = new GameObject("FruitSpawn").AddComponent<FruitSpawn>();
        // At x = 1000 the spawned fruit sits well away from Silly, so it is not eaten and is not
        // caught by the x < 100 check in the loop.
        spawner.transform.position = new Vector3(1000, 0, 0);
        (spawner.fruitA, spawner.fruitB, spawner.fruitC, spawner.fruitD, spawner.fruitE) = (fruits[0], fruits[1], fruits[2], fruits[3], fruits[4]);
        Frames(3);
        // After three frames exactly one copy exists across all five prefabs, so the spawner made
        // a single fruit.
        Assert.Single(fruits.SelectMany(f => Copies(f.name)));

        int points = 0;
        foreach (var (fruit, worth) in fruits.Zip(new[] { 50, 100, 150, 200 }))
        {
            // Resetting the score makes each pass measure one fruit alone, e.g. 100 for fruitB.
            Player.currentScore = 0;
            Object.Instantiate(fruit, new Vector3(0, 0, 0), Quaternion.identity);
            Host.Frame(Step);
            Assert.Equal(worth, Player.currentScore);
            // The nth fruit expects n popups and n sounds because earlier copies stay in the
            // scene.
            Assert.Equal(++points, Copies("scorePopup").Count);
            Assert.Equal(points, Copies("soundFruitEating").Count);
            // The copy placed on Silly must be gone, while the spawner's copy at x = 1000 may
            // remain.
            Assert.DoesNotContain(Copies(fruit.name), f => f.transform.position.x < 100);
        }
    }

    [Fact]
    public void ABombSpinsAndExplodesOnSilly()
    {
        Tagged("Silly", 0, 0);
        var prefab = Solid(Prefab("bomb"), 40);
        var bombRotate = prefab.AddComponent<BombRotate>();
        bombRotate.explodeEffect = Prefab("explodeEffect");
        bombRotate.soundExploding = Prefab("soundExploding");
        var bomb = (GameObject)Object.Instantiate(prefab, new Vector3(100, 0, 0), Quaternion.identity);
        Frames(2);
        float turned = bomb.transform.eulerAngles.y;
        Host.Frame(Step);
        // The yaw must grow between frames, so the bomb keeps turning rather than being set once.
        Assert.True(bomb.transform.eulerAngles.y > turned && turned > 0);
        Assert.Empty(Copies("explodeEffect"));

        // Moving the bomb onto Silly triggers the explosion on the next frame.
        bomb.transform.position = new Vector3(0, 0, 0);
        Host.Frame(Step);
        Assert.Single(Copies("explodeEffect"));
        Assert.Single(Copies("soundExploding"));
        // Unity's bool conversion is false once the object is destroyed.
        Assert.False(bomb);
    }

    [Fact]
    public void FruitsSpinAndSway()
    {
        var fruit = new GameObject("fruit").AddComponent<FruitsRotate>();
        Host.Frame(Step);
        fruit.randomRange = 1;
        Host.Frame(Step);
        var first = fruit.transform.position.x;
        var turned = fruit.transform.eulerAngles.y;
        Host.Frame(Step);
        // The x position changes from frame to frame once randomRange is 1.
        Assert.NotEqual(first, fruit.transform.position.x);
        Assert.True(fruit.transform.eulerAngles.y > turned);
    }

    [Fact]
    public void AFruitGoesOnceThePlayerIs300AboveAndAPopupAfterItsTime()
    {
        var fruit = new GameObject("fruit").AddComponent<FruitColliderA>();
        fruit.transform.position = new Vector3(0, 100, 0);
        var popup = new GameObject("popup").AddComponent<DestroyGameObject>();
        popup.no = 0.55f;
        // The fruit is at y = 100, so 400 puts the player exactly 300 above it, and the fruit must
        // still stay.
        Player.playerPosition = 400;
        Frames(30);
        Assert.True(fruit.gameObject);
        Player.playerPosition = 401;
        // At 401, one more frame removes it.
        Frames(1);
        Assert.False(fruit.gameObject);
        // The popup's time runs from its start: 31 frames are about 0.517 s, under the 0.55 s of
        // no, and 34 frames are about 0.567 s.
        Assert.True(popup.gameObject);
        Frames(3);
        Assert.False(popup.gameObject);
    }
}
