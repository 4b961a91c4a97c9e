using System;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using static Scenes;

// The player's part: one session.
Engine.build = Build;
Load("start");
Show(0, () => $"scene {Engine.scene}");
Get<startIns>("menu").btnIngClick();
Show(0.1, () => $"Instructions: {Engine.scene}");
Get<InsBtn>("back").btnStartClick();
Show(0.1, () => $"Back: {Engine.scene}");
Get<startb>("menu").btnStartClick();
Show(0.1, () => $"Start: {Engine.scene}, time {Text("time")}, coins {Text("coins")}, {Count("coin")} coins, one at {Get<Transform>("coin").position}, cursor {Cursor.visible}");
var player = Get<Transform>("player");
var anim = player.GetComponent<Animator>();
// Reads the newest SetInteger call, since the stub Animator keeps every call in order.
int Param() => anim.integers.Last().value;
Input.Press(KeyCode.W);
Show(1, () => $"W: player at {player.position}, animParam {Param()}; enemy at {Get<Transform>("enemy").position} heads to {Get<NavMeshAgent>("enemy").destination}");
Input.Press(KeyCode.LeftShift);
Show(1, () => $"LeftShift+W: player at {player.position}, animParam {Param()}");
// Held keys stay until released, so both are let go before the parameter is read with no key held.
Input.Release(KeyCode.W);
Input.Release(KeyCode.LeftShift);
Show(0.1, () => $"no key: animParam {Param()}");
Input.Press(KeyCode.Space);
Show(0.4, () => $"Space: animParam 4 set {anim.integers.Contains(("animParam", 4))}; player at {player.position}");
Show(1, () => $"player at {player.position}");
// Axes are cleared after each frame, so these values turn the player for one frame only.
Input.axes["Mouse X"] = 45;
Input.axes["Mouse Y"] = 10;
Show(0.1, () => $"mouse moved: player turned {player.eulerAngles}, camera {Get<Transform>("camera").eulerAngles}");
Input.Click();
Show(0.1, () => $"click: animParam {Param()}, gun triggers {string.Join(" ", Get<Animator>("gun").triggers.Distinct())}");
Show(1.3, () => $"bullet at {Get<Transform>("bullet").position} turned {Get<Transform>("bullet").eulerAngles}, force {Get<Rigidbody>("bullet").force}, played {player.GetComponent<AudioSource>().played.Last().name}");
Show(3, () => $"bullets {Count("bullet")}");
Engine.Touch(player.gameObject, GameObject.Find("coin"));
Show(0.1, () => $"coin touched: time {Text("time")}, coins {Text("coins")}, {Count("coin")} left");
Input.Click();
Show(1.5, () => $"click again; enemies {Count("enemy")}");
var bullet = Get<AudioSource>("bullet");
Engine.Touch(bullet.gameObject, GameObject.Find("enemy"));
Show(0.1, () => $"bullet meets enemy: enemies {Count("enemy")}, played {bullet.played.Last().name}, bullets {Count("bullet")}");
Show(1, () => $"bullets {Count("bullet")}");
while (Engine.scene == "game") Run(0.1);
Show(0, () => $"time out: {Engine.scene}, {Scores()}, cursor {Cursor.visible}");
Get<finish>("finish").tryagain();
Show(1, () => $"Try again: {Engine.scene}");
Engine.Touch(GameObject.Find("player"), GameObject.Find("enemy"));
Show(0.1, () => $"enemy touched: {Engine.scene}, {Scores()}");

static void Show(double seconds, Func<string> what)
{
    // Run rounds to whole 0.1 s frames, so 0 prints the current state at once.
    Run(seconds);
    Console.WriteLine($"[{Engine.time:0.0} s] {what()}");
}
