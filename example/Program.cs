/*
 * Builds one scene in code and drives each script by hand in a fixed order, printing state before
 * and after each call so the console shows what the call changed. The player collider, the camera
 * and the explosion object are made once and shared by every section. ScoreSystem.myScore is
 * static and is not reset here, so whatever the coins in section 4 leave in it is what section 7
 * draws. The spawn object from section 5 is reused in section 6. Coroutines are stepped to their
 * end by Run, which prints each wait instead of waiting.
 */
using System;
using System.Collections;
using UnityEngine;

// Plays the engine's part: one scene built in code, each script on an object of its own, and the
// calls the engine would make.
public static class Program
{
    public static void Main()
    {
        GameObject player = new GameObject("player");
        // The tag is what lets the tag-checking scripts act on this collider; the tests show them
        // ignoring an untagged one such as ball.
        player.tag = "Player";
        Collider playerCollider = player.AddComponent<Collider>();
        GameObject camera = new GameObject("camera");
        // The tests expect the camera's (0, 5, -10) as the point where some sounds play.
        camera.transform.position = new Vector3(0, 5, -10);
        Camera cam = camera.AddComponent<Camera>();
        // Instantiate in the stub copies only the name and takes the position from its caller, so
        // this one object serves as the prefab for every script.
        GameObject explosion = new GameObject("explosion");

        Console.WriteLine("1. EndGame");
        EndGame endGame = new GameObject("quit").AddComponent<EndGame>();
        endGame.QuitPopUp = new GameObject("popup");
        // Starting inactive makes the two entries below print True and then False.
        endGame.QuitPopUp.active = false;
        endGame.OnTriggerEnter(playerCollider);
        Console.WriteLine("popup active: " + endGame.QuitPopUp.active);
        endGame.OnTriggerEnter(playerCollider);
        Console.WriteLine("popup active: " + endGame.QuitPopUp.active);

        Console.WriteLine("2. GrowShrink_standard");
        GameObject prop = new GameObject("prop");
        prop.transform.position = new Vector3(4, 0, 0);
        Renderer propRenderer = prop.AddComponent<Renderer>();
        prop.AddComponent<Animation>();
        GrowShrink_standard growShrink = prop.AddComponent<GrowShrink_standard>();
        growShrink.explosionPrefab = explosion;
        // Start is called by hand, as the engine would call it before any trigger; the tests
        // expect it to hide the renderer, so the first print is False.
        growShrink.Start();
        Console.WriteLine("prop shown: " + propRenderer.enabled);
        growShrink.OnTriggerEnter(playerCollider);
        Console.WriteLine("prop shown: " + propRenderer.enabled);
        // Calling OnTriggerExit only creates the iterator, and nothing in it runs until Run steps
        // it; the tests show the renderer is hidden only after the 0.5 s wait is passed.
        Run(growShrink.OnTriggerExit(playerCollider));
        Console.WriteLine("prop shown: " + propRenderer.enabled);

        Console.WriteLine("3. Grow_Trees");
        GameObject tree = new GameObject("tree");
        tree.transform.position = new Vector3(8, 0, 0);
        Renderer treeRenderer = tree.AddComponent<Renderer>();
        tree.AddComponent<Animation>();
        Grow_Trees growTrees = tree.AddComponent<Grow_Trees>();
        growTrees.explosionPrefab = new GameObject("leaves");
        growTrees.Start();
        Console.WriteLine("tree shown: " + treeRenderer.enabled);
        Run(growTrees.OnTriggerEnter(playerCollider));
        // The stub's Destroy removes a component from its object at once, so if the script
        // destroys itself, GetComponent gives null and this prints False.
        Console.WriteLine("tree shown: " + treeRenderer.enabled + ", script on: " + (tree.GetComponent<Grow_Trees>() != null));

        Console.WriteLine("4. ItemPickup_10p, ItemPickup_20p, ItemPickup_50p");
        // dynamic lets one loop set the same members on three coin classes; each member is bound
        // at run time, so a name one coin lacks throws RuntimeBinderException only when that coin
        // is reached.
        dynamic[] coins = { new GameObject("coin10p").AddComponent<ItemPickup_10p>(), new GameObject("coin20p").AddComponent<ItemPickup_20p>(), new GameObject("coin50p").AddComponent<ItemPickup_50p>() };
        // With 0.5, the tests expect one Update to leave eulerAngles at (0, 5, 0).
        Time.deltaTime = 0.5f;
        for (int i = 0; i < coins.Length; i++)
        {
            dynamic coin = coins[i];
            // x is 0, 2 and 4, so each coin's effects print at a different position.
            coin.transform.position = new Vector3(2 * i, 0, 5);
            coin.CoinSound = new AudioClip { name = "coin" };
            coin.explosionPrefab = explosion;
            coin.pointsPrefab = new GameObject("points");
            coin.cam = cam;
            coin.Update();
            Console.WriteLine(coin.name + " turned to " + coin.transform.eulerAngles);
            coin.OnTriggerEnter(playerCollider);
            Console.WriteLine("score: " + ScoreSystem.myScore);
        }

        Console.WriteLine("5. ReSpawn1");
        GameObject spawn = new GameObject("spawn");
        ReSpawn1 fall = new GameObject("fall").AddComponent<ReSpawn1>();
        fall.SpawnPoint = spawn.transform;
        fall.player = player;
        // The player is moved away from spawn, which sits at the default (0, 0, 0), so the move
        // back shows in the print.
        player.transform.position = new Vector3(10, -20, 0);
        fall.OnTriggerEnter(playerCollider);
        Console.WriteLine("player at " + player.transform.position);

        Console.WriteLine("6. ReSpawn2");
        ReSpawn2 checkpointTrigger = new GameObject("checkpointTrigger").AddComponent<ReSpawn2>();
        checkpointTrigger.SpawnPoint = spawn.transform;
        checkpointTrigger.SpawnPoint2 = new GameObject("checkpoint").transform;
        checkpointTrigger.SpawnPoint2.position = new Vector3(50, 2, 0);
        checkpointTrigger.OnTriggerEnter(playerCollider);
        Console.WriteLine("spawn at " + spawn.transform.position);
        // The tests show ReSpawn2 copying SpawnPoint2's position into SpawnPoint, so this fall
        // ends at (50, 2, 0) instead of the origin.
        fall.OnTriggerEnter(playerCollider);
        Console.WriteLine("after a fall, player at " + player.transform.position);

        Console.WriteLine("7. ScoreSystem");
        // With 800, the tests expect the label rect (300, 60, 200, 100), centred at x = 400.
        Screen.width = 800;
        ScoreSystem score = new GameObject("score").AddComponent<ScoreSystem>();
        score.guiSkin = new GUISkin();
        score.OnGUI();

        Console.WriteLine("8. homeSpawn");
        Collider ball = new GameObject("ball").AddComponent<Collider>();
        // ball is untagged, yet the tests expect homeSpawn to load INTRO for any collider.
        new GameObject("home").AddComponent<homeSpawn>().OnTriggerEnter(ball);

        Console.WriteLine("9. playWAH");
        playWAH wah = new GameObject("wah").AddComponent<playWAH>();
        wah.WAH = new AudioClip { name = "WAH" };
        wah.cam = cam;
        wah.OnTriggerEnter(playerCollider);
    }

    private static void Run(IEnumerator routine)
    {
        while (routine.MoveNext())
        {
            // If the routine yields any type other than WaitForSeconds, the cast throws
            // InvalidCastException; if it yields null, reading wait.seconds throws.
            WaitForSeconds wait = (WaitForSeconds)routine.Current;
            Console.WriteLine(wait.seconds + " s pass");
        }
    }
}
