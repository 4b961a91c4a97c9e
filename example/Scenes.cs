/*
 * Builds each scene by name in code, as scene files and the Inspector would, and gives the example
 * and tests short helpers to load scenes, run frames and read objects by name. Engine.Frame calls
 * Build once LoadScene has queued a name. Game deactivates the bullet, coin and enemy it makes so
 * they serve only as templates, then wires the player, camera, gun and spawner to them.
 */
using System;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The engine's part: each scene that the scripts load, built in code, public fields set as the Inspector would.
public static class Scenes
{
    public static void Build(string name)
    {
        if (name == "start") new GameObject("menu", typeof(startb), typeof(startIns));
        if (name == "ins") new GameObject("back", typeof(InsBtn));
        if (name == "game") Game();
        if (name == "finish")
        {
            var f = Make<finish>("finish");
            f.bestScore = Make<Text>("best score");
            f.yourScore = Make<Text>("your score");
        }
    }

    static void Game()
    {
        var bullet = Make<shooting>("bullet", typeof(Rigidbody), typeof(AudioSource), typeof(Collider));
        bullet.sound1 = new AudioClip { name = "hit" };
        var coin = Make<rotateCoin>("coin", typeof(Collider));
        var foe = Make<enemy>("enemy", typeof(NavMeshAgent), typeof(Collider));
        foe.agent = foe.GetComponent<NavMeshAgent>();
        // FindAll and the frame loop skip inactive objects, while copies made with Instantiate
        // start active.
        foreach (var prefab in new Component[] { bullet, coin, foe }) prefab.gameObject.SetActive(false);

        var player = Make<movePlayer>("player", typeof(CharacterController), typeof(AudioSource), typeof(Animator), typeof(cameraX));
        player.controller = player.GetComponent<CharacterController>();
        player.anim = player.GetComponent<Animator>();
        player.bullet = bullet.gameObject;
        player.coin = coin.gameObject;
        player.showTime = Make<Text>("time");
        player.showTime.text = ": 40";
        player.showCoi = Make<Text>("coins");
        player.showCoi.text = ": 0";
        player.sound1 = new AudioClip { name = "shot" };
        player.nose = new GameObject("nose");
        Attach(player.nose, player, new Vector3(0, 1.5f, 1));
        Attach(Make<cameraY>("camera").gameObject, player, new Vector3(0, 1.7f, 0));
        var gun = Make<shootin>("gun", typeof(Animator));
        gun.anim = gun.GetComponent<Animator>();
        Make<randomEnemy>("spawner").enemy = foe.gameObject;
    }

    public static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        // LoadScene only queues the name; this frame builds the scene and runs Start, then Update,
        // on its scripts.
        Run(0.1);
    }

    public static void Run(double seconds)
    {
        // Seconds round to whole frames: 1.3 gives 13 frames and 0.04 gives none.
        for (int i = 0; i < Math.Round(seconds / 0.1); i++) Engine.Frame(0.1f);
    }

    /// <summary>
    /// Find gives null when no active object has the name, so this throws a NullReferenceException.
    /// </summary>
    public static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();

    public static string Text(string name) => Get<Text>(name).text;

    public static string Scores() => Text("best score") + ", " + Text("your score");

    public static int Count(string name) => Engine.FindAll(name).Count;

    static T Make<T>(string name, params Type[] more) => new GameObject(name, [typeof(T), .. more]).GetComponent<T>();

    static void Attach(GameObject child, Component parent, Vector3 at)
    {
        child.transform.parent = parent.transform;
        child.transform.localPosition = at;
    }
}
