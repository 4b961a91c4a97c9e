using System;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using static Scenes;

// The player's part: one session from the start menu, printing what a player would see after each step.
Engine.build = Build;
SceneManager.LoadScene("start");
Show(0.1, () => $"scene {Engine.scene}");
Get<startIns>("menu").btnIngClick();
Show(0.1, () => $"Instructions: scene {Engine.scene}");
Get<InsBtn>("back").btnStartClick();
Show(0.1, () => $"Back: scene {Engine.scene}");
Get<startb>("menu").btnStartClick();
Show(0.1, () => $"Start: scene {Engine.scene}, time {Get<Text>("time").text}, coins {Get<Text>("coins").text}, {Count("coin")} coins, one at {Get<Transform>("coin").position}, cursor visible {Cursor.visible}");
var player = Get<Transform>("player");
var anim = player.GetComponent<Animator>();
Input.Press(KeyCode.W);
Show(1, () => $"W 1 s: player at {player.position}, animParam {anim.integers.Last().value}; enemy at {Get<Transform>("enemy").position} heads to {Get<NavMeshAgent>("enemy").destination}");
Input.Press(KeyCode.LeftShift);
Show(1, () => $"LeftShift+W 1 s: player at {player.position}, animParam {anim.integers.Last().value}");
Input.Release(KeyCode.W);
Input.Release(KeyCode.LeftShift);
Show(0.1, () => $"no key: animParam {anim.integers.Last().value}; gun triggers so far: {string.Join(" ", Get<Animator>("gun").triggers.Distinct())}");
Input.Press(KeyCode.Space);
Show(0.4, () => $"Space: animParam 4 set {anim.integers.Contains(("animParam", 4))}; 0.4 s on: player at {player.position}");
Show(1, () => $"1 s later: player at {player.position}");
Input.axes["Mouse X"] = 45;
Input.axes["Mouse Y"] = 10;
Show(0.1, () => $"mouse moved: player turned {player.eulerAngles}, camera {Get<Transform>("camera").eulerAngles}");
Input.Click();
Show(0.1, () => $"click: animParam {anim.integers.Last().value}, gun triggers {string.Join(" ", Get<Animator>("gun").triggers.Distinct())}");
Show(1.3, () => $"1.3 s on: bullet at {Get<Transform>("bullet").position} turned {Get<Transform>("bullet").eulerAngles}, force {Get<Rigidbody>("bullet").force}, played {player.GetComponent<AudioSource>().played.Last().name}");
Show(3, () => $"3 s later: bullets {Count("bullet")}");
Engine.Touch(player.gameObject, GameObject.Find("coin"));
Show(0.1, () => $"coin touched: time {Get<Text>("time").text}, coins {Get<Text>("coins").text}, {Count("coin")} left");
Input.Click();
Show(1.5, () => $"click again; enemies {Count("enemy")}");
var bullet = Get<AudioSource>("bullet");
Engine.Touch(bullet.gameObject, GameObject.Find("enemy"));
Show(0.1, () => $"bullet meets enemy: enemies {Count("enemy")}, played {bullet.played.Last().name}, bullets {Count("bullet")}");
Show(1, () => $"1 s later: bullets {Count("bullet")}");
while (Engine.scene == "game") Run(0.1);
Show(0, () => $"time out: scene {Engine.scene}, {Get<Text>("best score").text}, {Get<Text>("your score").text}, cursor visible {Cursor.visible}");
Get<finish>("finish").tryagain();
Show(1, () => $"Try again: scene {Engine.scene}");
Engine.Touch(GameObject.Find("player"), GameObject.Find("enemy"));
Show(0.1, () => $"enemy touched: scene {Engine.scene}, {Get<Text>("best score").text}, {Get<Text>("your score").text}");

static void Show(double seconds, Func<string> what)
{
    Run(seconds);
    Console.WriteLine($"[{Engine.time:0.0} s] {what()}");
}
