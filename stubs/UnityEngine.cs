// Plain stand-in for the Unity engine: the members the scripts call, the frame loop and the Inspector.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute { }

public struct Vector3(float x, float y, float z)
{
    public float x = x, y = y, z = z;
    public static Vector3 up => new Vector3(0, 1, 0);
    public static Vector3 right => new Vector3(1, 0, 0);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    public static bool operator ==(Vector3 a, Vector3 b) => Length(a - b) < 1e-5f;
    public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
    static float Length(Vector3 v) => MathF.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z);

    public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
    {
        float distance = Length(target - current);
        return distance <= maxDistanceDelta ? target : current + (target - current) * (maxDistanceDelta / distance);
    }
}

public class GameObject
{
    internal static readonly List<GameObject> all = new();
    internal readonly List<Component> components = new();
    public string name;
    public string tag = "Untagged";
    public readonly Transform transform = new Transform();
    public bool activeSelf { get; private set; } = true;

    public GameObject(string name)
    {
        this.name = name;
        all.Add(this);
    }

    public static GameObject Find(string name) => all.FirstOrDefault(g => g.activeSelf && g.name == name);
    /// <summary>
    /// A tag that is not defined gives null here, unlike Unity, which throws.
    /// </summary>
    public static GameObject FindWithTag(string tag) => all.FirstOrDefault(g => g.activeSelf && g.tag == tag);

    /// <summary>
    /// SetActive(true) sends no OnEnable here, unlike Unity, which calls it on activation.
    /// </summary>
    public void SetActive(bool value)
    {
        if (activeSelf && !value)
            SendMessage("OnDisable");
        activeSelf = value;
    }

    /// <summary>
    /// No Awake or OnEnable runs on adding here, unlike Unity, which calls them at once on an
    /// active object.
    /// </summary>
    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    // Calls that method, private ones too, on each component that has it.
    public void SendMessage(string methodName, object value = null) => components.ToList().ForEach(c => Call(c, methodName, value));

    internal static void Call(Component component, string methodName, object value = null)
    {
        MethodInfo method = component.GetType().GetMethod(methodName, Inspector.Any);
        method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
    }
}

public class Component
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    public bool enabled = true;
    internal bool started;
    readonly List<IEnumerator> routines = new();

    public void StartCoroutine(IEnumerator routine)
    {
        routines.Add(routine);
        Engine.Run(routine);
    }

    public void StopAllCoroutines()
    {
        routines.ForEach(r => Engine.routines.Remove(r));
        routines.Clear();
    }
}

public class Transform
{
    public Vector3 position;
    public Vector3 localScale = new Vector3(1, 1, 1);
}

public class Rigidbody : Component
{
    /// <summary>
    /// Moves at once here, unlike Unity, which applies the move in the next physics step.
    /// </summary>
    public void MovePosition(Vector3 position) => transform.position = position;
}

public class Collider : Component { }
public class Collision { public GameObject gameObject; }
public class AudioClip { }

// Stands in for the sound device too: keeps the clips it was given.
public class AudioSource : Component
{
    public readonly List<AudioClip> played = new();
    public void PlayOneShot(AudioClip clip) => played.Add(clip);
}

public class Terrain : Component
{
    public readonly TerrainData terrainData = new TerrainData();
}

public class TerrainData
{
    readonly Dictionary<(int, int), float> heights = new();

    public void SetHeights(int xBase, int yBase, float[,] values) =>
        Each(values.GetLength(1), values.GetLength(0), (x, y) => heights[(xBase + x, yBase + y)] = values[y, x]);

    public float[,] GetHeights(int xBase, int yBase, int width, int height)
    {
        float[,] values = new float[height, width];
        Each(width, height, (x, y) => values[y, x] = heights.GetValueOrDefault((xBase + x, yBase + y)));
        return values;
    }

    static void Each(int width, int height, Action<int, int> action)
    {
        for (int i = 0; i < width * height; i++)
            action(i % width, i / width);
    }
}

/// <summary>
/// Values live in memory for this run only here, unlike Unity, which saves them to disk.
/// </summary>
public static class PlayerPrefs
{
    static readonly Dictionary<string, int> values = new();
    public static bool HasKey(string key) => values.ContainsKey(key);
    public static int GetInt(string key) => values.GetValueOrDefault(key);
    public static void SetInt(string key, int value) => values[key] = value;
    public static void DeleteAll() => values.Clear();
}

public static class Time
{
    public static float deltaTime { get; internal set; }
}

public class WaitForSeconds(float seconds)
{
    internal readonly float seconds = seconds;
}

public static class Random
{
    static readonly System.Random random = new();
    /// <summary>
    /// Max is never returned here, unlike Unity, whose float Range includes it.
    /// </summary>
    public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
}

public static class Mathf
{
    // 2-D gradient noise in 0..1: 0.5 on whole coordinates, smooth between.
    public static float PerlinNoise(float x, float y)
    {
        int ix = (int)MathF.Floor(x), iy = (int)MathF.Floor(y);
        float fx = x - ix, fy = y - iy, u = Fade(fx);
        float bottom = Lerp(Gradient(ix, iy, fx, fy), Gradient(ix + 1, iy, fx - 1, fy), u);
        return (Lerp(bottom, Lerp(Gradient(ix, iy + 1, fx, fy - 1), Gradient(ix + 1, iy + 1, fx - 1, fy - 1), u), Fade(fy)) + 1) / 2;
    }

    static float Fade(float t) => t * t * t * (t * (t * 6 - 15) + 10);
    static float Lerp(float a, float b, float t) => a + (b - a) * t;

    static float Gradient(int ix, int iy, float dx, float dy)
    {
        uint hash = (uint)(ix * 374761393 + iy * 668265263);
        hash = (hash ^ (hash >> 13)) * 1274126177;
        return ((hash & 1) == 0 ? dx : -dx) + ((hash & 2) == 0 ? dy : -dy);
    }
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Engine
{
    internal static readonly Dictionary<IEnumerator, float> routines = new();

    internal static void Run(IEnumerator routine)
    {
        if (routine.MoveNext())
            routines[routine] = (routine.Current as WaitForSeconds)?.seconds ?? 0;
        else
            routines.Remove(routine);
    }

    // One frame: Start where due, FixedUpdate, Update, then due coroutines.
    public static void Frame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        List<IEnumerator> waiting = routines.Keys.ToList();
        List<GameObject> active = GameObject.all.Where(g => g.activeSelf).ToList();
        // Start reaches disabled scripts here too, unlike Unity, which waits until the script is
        // enabled.
        foreach (MonoBehaviour script in active.SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => !b.started).ToList())
        {
            script.started = true;
            GameObject.Call(script, "Start");
        }
        // FixedUpdate runs exactly once per frame here, unlike Unity's fixed timestep, and both
        // passes ignore enabled, unlike Unity.
        active.ForEach(g => g.SendMessage("FixedUpdate"));
        active.ForEach(g => g.SendMessage("Update"));
        foreach (IEnumerator routine in waiting.Where(routines.ContainsKey))
            if ((routines[routine] -= deltaTime) < 1e-4f)
                Run(routine);
    }

    // Forgets every object and coroutine for a new scene.
    public static void Reset()
    {
        GameObject.all.Clear();
        routines.Clear();
    }
}

public static class Inspector
{
    internal const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    // Sets a serialized field, private ones too, as the Inspector does.
    public static T Set<T>(this T component, string field, object value) where T : Component
    {
        component.GetType().GetField(field, Any).SetValue(component, value);
        return component;
    }
}
