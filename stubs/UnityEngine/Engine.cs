// A plain stand-in for the Unity engine: objects, components and the frame loop that the scripts need.
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public virtual string name { get; set; }

    // Fields that named the original or its parts name the copy's.
    public static GameObject Instantiate(GameObject original)
    {
        // The copy keeps the bare name and starts active, whereas Unity appends "(Clone)" to the
        // name, keeps the original's active state and also copies child objects.
        var copy = new GameObject(original.name);
        var map = new Dictionary<object, object> { [original] = copy };
        copy.components.Clear();
        foreach (var c in original.components) copy.components.Add((Component)(map[c] = c.MemberwiseClone()));
        foreach (var c in copy.components)
            foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                if (f.GetValue(c) is object v && map.TryGetValue(v, out var to)) f.SetValue(c, to);
        copy.transform = copy.GetComponent<Transform>();
        return copy;
    }

    public static void Destroy(GameObject obj, float t = 0) => Engine.destroys.Add((Engine.time + t, obj));
}

public class GameObject : Object
{
    public Transform transform;
    public bool activeSelf = true;
    internal List<Component> components = new();

    public GameObject(string name, params Type[] types)
    {
        this.name = name;
        foreach (var t in types.Prepend(typeof(Transform)))
        {
            var c = (Component)Activator.CreateInstance(t);
            c.gameObject = this;
            components.Add(c);
        }
        transform = GetComponent<Transform>();
        Engine.objects.Add(this);
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public void SetActive(bool value) => activeSelf = value;
    public static GameObject Find(string name) => Engine.FindAll(name).FirstOrDefault();
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public override string name { get => gameObject.name; set => gameObject.name = value; }
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component
{
    public Transform parent;
    public Vector3 localPosition, eulerAngles;

    public Vector3 position
    {
        get => parent == null ? localPosition : parent.position + parent.Turn(localPosition);
        // Setting stores the value as the local position even under a parent, where Unity converts
        // the world position into the parent's space.
        set => localPosition = value;
    }
    public Vector3 forward => Turn(new Vector3(0, 0, 1));
    public void Translate(Vector3 v) => position = position + Turn(v);
    /// <summary>
    /// Angles add up unbounded, so a tilt can read -20 where Unity reports 340.
    /// </summary>
    public void Rotate(float x, float y, float z) => eulerAngles = eulerAngles + new Vector3(x, y, z);

    // From this object's axes to the world's: pitch about x, then yaw about y.
    Vector3 Turn(Vector3 v)
    {
        // Roll about z is ignored here, unlike Unity.
        float p = eulerAngles.x * MathF.PI / 180, w = eulerAngles.y * MathF.PI / 180;
        float y = v.y * MathF.Cos(p) - v.z * MathF.Sin(p), z = v.y * MathF.Sin(p) + v.z * MathF.Cos(p);
        return new Vector3(v.x * MathF.Cos(w) + z * MathF.Sin(w), y, z * MathF.Cos(w) - v.x * MathF.Sin(w));
    }
}

public class MonoBehaviour : Component
{
    internal bool started;
    public void Invoke(string method, float time) => InvokeRepeating(method, time, 0);
    public bool IsInvoking(string method) => Engine.invokes.Any(i => i.script == this && i.method == method);
    public void InvokeRepeating(string method, float time, float rate) => Engine.invokes.Add(new(this, method, rate) { due = Engine.time + time });
}

public static class Engine
{
    internal record Call(MonoBehaviour script, string method, float rate) { public double due; }

    public static Action<string> build;
    public static string scene;
    public static double time;
    internal static string pending;
    internal static List<GameObject> objects = new();
    internal static List<Call> invokes = new();
    internal static List<(double due, GameObject obj)> destroys = new();

    public static List<GameObject> FindAll(string name) => objects.Where(o => o.activeSelf && o.name == name).ToList();

    // Scene load, Start, Update, due Invokes, due Destroys, then input cleared.
    public static void Frame(float dt)
    {
        Time.deltaTime = dt;
        time += dt;
        if (pending != null)
        {
            objects.Clear(); invokes.Clear(); destroys.Clear();
            scene = pending; pending = null;
            build(scene);
        }
        foreach (var s in Scripts().Where(s => !s.started)) { s.started = true; Send(s, "Start"); }
        foreach (var s in Scripts().Where(s => s.started)) Send(s, "Update");
        for (Call c; (c = invokes.Where(i => i.due <= time).MinBy(i => i.due)) != null;)
        {
            if (c.rate > 0) c.due += c.rate; else invokes.Remove(c);
            Send(c.script, c.method);
        }
        foreach (var d in destroys.Where(d => d.due <= time).ToList())
        {
            destroys.Remove(d); objects.Remove(d.obj);
            invokes.RemoveAll(i => i.script.gameObject == d.obj);
        }
        Input.Clear();
    }

    // Drops what outlasts a scene load, for a fresh run.
    public static void Reset()
    {
        Input.held.Clear();
        PlayerPrefs.values.Clear();
        Cursor.visible = true;
    }

    // Stands for physics: each script on either object gets the other's Collider.
    public static void Touch(GameObject a, GameObject b)
    {
        foreach (var (x, y) in new[] { (a, b), (b, a) })
            foreach (var s in x.components.OfType<MonoBehaviour>().ToList()) Send(s, "OnTriggerEnter", y.GetComponent<Collider>());
    }

    static List<MonoBehaviour> Scripts() => objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

    static void Send(MonoBehaviour s, string method, params object[] args) =>
        s.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(s, args);
}
