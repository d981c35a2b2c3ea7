using System;
using System.Collections;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so no two tests run at once: the score is static and the stand-in prints to the console.
public class ScriptTests
{
    /// <summary>
    /// Each call makes a new object, so two calls give two distinct colliders that share only the
    /// Player tag.
    /// </summary>
    private static Collider Player()
    {
        GameObject player = new GameObject("player");
        player.tag = "Player";
        return player.AddComponent<Collider>();
    }

    /// <summary>
    /// The position is the point at which the tests expect the camera-played sounds.
    /// </summary>
    private static Camera Cam()
    {
        GameObject camera = new GameObject("camera");
        camera.transform.position = new Vector3(0, 5, -10);
        return camera.AddComponent<Camera>();
    }

    /// <summary>
    /// The expected strings use \n, which matches WriteLine output only where Environment.NewLine
    /// is \n.
    /// </summary>
    private static string Capture(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        action();
        Console.SetOut(console);
        return output.ToString();
    }

    /// <summary>
    /// The position set here is where the expected Instantiate lines place the spawned effects.
    /// </summary>
    private static T Grower<T>(string name, Vector3 position) where T : MonoBehaviour, new()
    {
        GameObject grower = new GameObject(name);
        grower.transform.position = position;
        grower.AddComponent<Renderer>();
        grower.AddComponent<Animation>();
        return grower.AddComponent<T>();
    }

    [Fact]
    public void EndGameTogglesThePopup()
    {
        EndGame endGame = new GameObject("quit").AddComponent<EndGame>();
        endGame.QuitPopUp = new GameObject("popup");
        endGame.QuitPopUp.active = false;
        endGame.OnTriggerEnter(Player());
        Assert.True(endGame.QuitPopUp.active);
        // The second entry, from another player collider, is expected to flip the popup back.
        endGame.OnTriggerEnter(Player());
        Assert.False(endGame.QuitPopUp.active);
    }

    [Fact]
    public void GrowShrinkShowsOnEntryAndHidesHalfASecondAfterExit()
    {
        GrowShrink_standard prop = Grower<GrowShrink_standard>("prop", new Vector3(4, 0, 0));
        Renderer renderer = prop.GetComponent<Renderer>();
        prop.explosionPrefab = new GameObject("explosion");
        prop.Start();
        Assert.False(renderer.enabled);
        string entry = Capture(() => prop.OnTriggerEnter(Player()));
        Assert.True(renderer.enabled);
        // The clone appears at the prop's (4, 0, 0), and the stub's Destroy prints the clone's
        // type, GameObject, with the 4 s delay.
        Assert.Equal("Play Take 001 on prop\nInstantiate explosion(Clone) at (4, 0, 0)\nDestroy explosion(Clone) GameObject after 4 s\n", entry);
        Collider ball = new GameObject("ball").AddComponent<Collider>();
        // For an untagged ball, both entry and the first exit step print nothing, and the renderer
        // stays shown.
        Assert.Equal("", Capture(() => { prop.OnTriggerEnter(ball); prop.OnTriggerExit(ball).MoveNext(); }));
        Assert.True(renderer.enabled);
        IEnumerator exit = prop.OnTriggerExit(Player());
        // The first MoveNext runs only up to the first yield: it plays the animation and yields a
        // 0.5 s wait, while the renderer is still shown.
        Assert.Equal("Play Take 002 on prop\n", Capture(() => exit.MoveNext()));
        Assert.Equal(0.5f, ((WaitForSeconds)exit.Current).seconds);
        Assert.True(renderer.enabled);
        // The second MoveNext runs the rest, which hides the renderer, and returns false because
        // the routine has ended.
        Assert.False(exit.MoveNext());
        Assert.False(renderer.enabled);
    }

    [Fact]
    public void GrowShrinkExitWhileHiddenPlaysNothingAndStaysHidden()
    {
        GrowShrink_standard prop = Grower<GrowShrink_standard>("prop", new Vector3(4, 0, 0));
        prop.Start();
        // No explosionPrefab is set here; exit while hidden is expected to print nothing and yield
        // nothing.
        IEnumerator exit = prop.OnTriggerExit(Player());
        Assert.Equal("", Capture(() => exit.MoveNext()));
        Assert.False(exit.MoveNext());
        Assert.False(prop.GetComponent<Renderer>().enabled);
    }

    [Fact]
    public void GrowTreesDropsLeavesAfterGrowingAndTakesItselfOff()
    {
        Grow_Trees tree = Grower<Grow_Trees>("tree", new Vector3(8, 0, 0));
        tree.explosionPrefab = new GameObject("leaves");
        tree.Start();
        Assert.False(tree.GetComponent<Renderer>().enabled);
        Assert.Equal("", Capture(() => tree.OnTriggerEnter(new GameObject("ball").AddComponent<Collider>()).MoveNext()));
        IEnumerator entry = tree.OnTriggerEnter(Player());
        Assert.Equal("Play Take 001 on tree\n", Capture(() => entry.MoveNext()));
        Assert.True(tree.GetComponent<Renderer>().enabled);
        // 2.2 s is expected between the grow and the leaves.
        Assert.Equal(2.2f, ((WaitForSeconds)entry.Current).seconds);
        // The leaves appear at (8, 7, 0), 7 above the tree's (8, 0, 0); StartsWith allows the
        // lines printed after that one.
        Assert.StartsWith("Instantiate leaves(Clone) at (8, 7, 0)\n", Capture(() => entry.MoveNext()));
        // The script is expected to destroy itself, which the stub applies at once.
        Assert.Null(tree.GetComponent<Grow_Trees>());
    }

    /// <summary>
    /// The same steps serve all three coin classes through dynamic. The score is reset so the check
    /// compares one coin's points, not a running total. With the coin at (2, 0, 5), the expected
    /// explosion is at (2, 1, 5), one unit up, and the points are at (2, 1, 3), also two units
    /// toward the camera side. The last line destroys the coin's GameObject, named coin.
    /// </summary>
    private static string PickUp(dynamic coin, int points)
    {
        ScoreSystem.myScore = 0;
        Time.deltaTime = 0.5f;
        coin.transform.position = new Vector3(2, 0, 5);
        coin.CoinSound = new AudioClip { name = "coin" };
        coin.explosionPrefab = new GameObject("explosion");
        coin.pointsPrefab = new GameObject("points");
        coin.cam = Cam();
        coin.Update();
        // With deltaTime at 0.5, one Update is expected to leave the coin turned 5 about y.
        Assert.Equal(new Vector3(0, 5, 0), coin.transform.eulerAngles);
        string output = Capture(() => coin.OnTriggerEnter(Player()));
        Assert.Equal(points, ScoreSystem.myScore);
        Assert.EndsWith("\nInstantiate explosion(Clone) at (2, 1, 5)\nDestroy explosion(Clone) GameObject after 1 s\n"
            + "Instantiate points(Clone) at (2, 1, 3)\nDestroy points(Clone) GameObject after 1 s\nDestroy coin GameObject after 0 s\n", output);
        return output;
    }

    [Fact]
    public void CoinsAddTheirPointsAndPlayTheirSound()
    {
        // The 10p and 50p sounds are expected at the camera's position, and the 20p sound at the
        // coin's own (2, 0, 5).
        Assert.StartsWith("PlayClipAtPoint coin at (0, 5, -10)\n", PickUp(new GameObject("coin").AddComponent<ItemPickup_10p>(), 10));
        Assert.StartsWith("PlayClipAtPoint coin at (2, 0, 5)\n", PickUp(new GameObject("coin").AddComponent<ItemPickup_20p>(), 20));
        Assert.StartsWith("PlayClipAtPoint coin at (0, 5, -10)\n", PickUp(new GameObject("coin").AddComponent<ItemPickup_50p>(), 50));
    }

    [Fact]
    public void ReSpawn1MovesThePlayerToTheSpawnPoint()
    {
        ReSpawn1 fall = new GameObject("fall").AddComponent<ReSpawn1>();
        fall.player = new GameObject("player");
        fall.SpawnPoint = new GameObject("spawn").transform;
        fall.SpawnPoint.position = new Vector3(1, 2, 3);
        fall.OnTriggerEnter(Player());
        Assert.Equal(new Vector3(1, 2, 3), fall.player.transform.position);
    }

    [Fact]
    public void ReSpawn2MovesTheSpawnPointOnce()
    {
        ReSpawn2 checkpoint = new GameObject("checkpoint").AddComponent<ReSpawn2>();
        checkpoint.SpawnPoint = new GameObject("spawn").transform;
        checkpoint.SpawnPoint2 = new GameObject("spawn2").transform;
        checkpoint.SpawnPoint2.position = new Vector3(50, 2, 0);
        checkpoint.OnTriggerEnter(Player());
        Assert.Equal(new Vector3(50, 2, 0), checkpoint.SpawnPoint.position);
        // Removing itself is what limits the spawn point to moving once.
        Assert.Null(checkpoint.GetComponent<ReSpawn2>());
    }

    [Fact]
    public void ScoreSystemDrawsTheScoreCentredAtTheTop()
    {
        ScoreSystem.myScore = 30;
        Screen.width = 800;
        ScoreSystem score = new GameObject("score").AddComponent<ScoreSystem>();
        score.guiSkin = new GUISkin();
        // 300 is half of 800 less half the 200 width, so the label's centre is at 400.
        Assert.Equal("Label (300, 60, 200, 100) UpperCenter: shifties: 30\n", Capture(() => score.OnGUI()));
    }

    [Fact]
    public void HomeSpawnLoadsIntroForAnyCollider()
    {
        Collider ball = new GameObject("ball").AddComponent<Collider>();
        Assert.Equal("LoadLevel INTRO\n", Capture(() => new GameObject("home").AddComponent<homeSpawn>().OnTriggerEnter(ball)));
    }

    [Fact]
    public void PlayWahPlaysAtTheCamera()
    {
        playWAH wah = new GameObject("wah").AddComponent<playWAH>();
        wah.WAH = new AudioClip { name = "WAH" };
        wah.cam = Cam();
        Assert.Equal("PlayClipAtPoint WAH at (0, 5, -10)\n", Capture(() => wah.OnTriggerEnter(Player())));
    }

    [Fact]
    public void ScriptsThatCheckTheTagIgnoreOtherColliders()
    {
        Collider ball = new GameObject("ball").AddComponent<Collider>();
        ScoreSystem.myScore = 0;
        EndGame endGame = new GameObject("quit").AddComponent<EndGame>();
        endGame.QuitPopUp = new GameObject("popup");
        string output = Capture(() =>
        {
            endGame.OnTriggerEnter(ball);
            new GameObject("coin").AddComponent<ItemPickup_10p>().OnTriggerEnter(ball);
            new GameObject("coin").AddComponent<ItemPickup_20p>().OnTriggerEnter(ball);
            new GameObject("coin").AddComponent<ItemPickup_50p>().OnTriggerEnter(ball);
            new GameObject("fall").AddComponent<ReSpawn1>().OnTriggerEnter(ball);
            new GameObject("checkpoint").AddComponent<ReSpawn2>().OnTriggerEnter(ball);
            new GameObject("wah").AddComponent<playWAH>().OnTriggerEnter(ball);
        });
        Assert.Equal("", output);
        // The popup starts active here, as the stub's default, and staying True shows the untagged
        // entry did not toggle it.
        Assert.True(endGame.QuitPopUp.active);
        Assert.Equal(0, ScoreSystem.myScore);
    }
}
