// A plain stand-in for the Unity engine: the values, input, settings and components that the scripts call.

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static float Distance(Vector3 a, Vector3 b) => MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
    public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
}

public static class Time { public static float deltaTime; }

public enum KeyCode { Space, W, S, A, D, LeftShift }

// A press and a click count as "down" in the next frame only.
public static class Input
{
    public static Dictionary<string, float> axes = new();
    internal static HashSet<KeyCode> held = new(), down = new();
    static bool click;
    public static void Press(KeyCode k) { held.Add(k); down.Add(k); }
    public static void Release(KeyCode k) => held.Remove(k);
    public static void Click() => click = true;
    public static float GetAxis(string name) => axes.GetValueOrDefault(name);
    public static bool GetKey(KeyCode k) => held.Contains(k);
    public static bool GetKeyDown(KeyCode k) => down.Contains(k);
    public static bool GetMouseButtonDown(int button) => button == 0 && click;
    internal static void Clear() { down.Clear(); axes.Clear(); click = false; }
}

public static class Random
{
    static readonly System.Random random = new();
    public static int Range(int min, int max) => random.Next(min, max);
}

public static class Cursor { public static bool visible = true; }

public static class PlayerPrefs
{
    internal static Dictionary<string, int> values = new();
    public static int GetInt(string key) => values.GetValueOrDefault(key);
    public static void SetInt(string key, int value) => values[key] = value;
}

public class Collider : Component { }

public class CharacterController : Collider
{
    public bool isGrounded;

    // The ground is the plane y = 0.
    public void Move(Vector3 motion)
    {
        var p = transform.position + motion;
        isGrounded = p.y <= 0;
        if (isGrounded) p.y = 0;
        transform.position = p;
    }
}

public class Rigidbody : Component
{
    public Vector3 force;
    /// <summary>
    /// The force is summed as given and nothing moves, while Unity turns a relative force into
    /// world space and pushes the body.
    /// </summary>
    public void AddRelativeForce(Vector3 f) => force = force + f;
}

public class Animator : Component
{
    public List<(string name, int value)> integers = new();
    public List<string> triggers = new();
    /// <summary>
    /// Every call is kept in order, where Unity's Animator holds one current value per name.
    /// </summary>
    public void SetInteger(string name, int value) => integers.Add((name, value));
    public void SetTrigger(string name) => triggers.Add(name);
}

public class AudioSource : Component
{
    public AudioClip[] played = [];
    public void PlayOneShot(AudioClip clip) => played = [.. played, clip];
}

public class AudioClip : Object { }
