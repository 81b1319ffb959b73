// A plain stand-in for the Unity engine: what the scripts call and a scene reads, and Engine's frames.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Engine {
    internal record Call(MonoBehaviour target, string method, float due, float rate);
    internal static readonly List<Call> calls = new();

    // Start before the first Update; then time moves, Update, and the calls due.
    public static void Frame(float deltaTime) {
        // Start and Update reach every behaviour, even on objects set inactive, unlike Unity,
        // which skips inactive objects.
        var behaviours = GameObject.all.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
        foreach (var b in behaviours.Where(b => !b.started)) {
            b.started = true;
            Send(b, "Start");
        }
        Time.deltaTime = deltaTime;
        Time.time += deltaTime;
        foreach (var b in behaviours) Send(b, "Update");
        foreach (var c in calls.Where(c => c.due <= Time.time).ToList()) {
            calls.Remove(c);
            if (c.rate > 0) calls.Add(c with { due = c.due + c.rate });
            Send(c.target, c.method);
        }
    }

    static void Send(MonoBehaviour b, string method) {
        b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, null);
    }

    // A new scene; PlayerPrefs are kept.
    public static void Reset() {
        GameObject.all.Clear();
        calls.Clear();
        Time.time = 0;
    }
}

public class GameObject {
    internal static readonly List<GameObject> all = new();
    internal readonly List<Component> components = new();
    public string name;
    public bool activeSelf { get; private set; } = true;
    public Transform transform = new();

    public GameObject(string name) {
        this.name = name;
        all.Add(this);
    }

    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new() {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public static GameObject Find(string name) => all.Find(o => o.activeSelf && o.name == name);
}

public class Component {
    public GameObject gameObject;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component {
    internal bool started;
    public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0);
    public void InvokeRepeating(string methodName, float time, float repeatRate) {
        Engine.calls.Add(new Engine.Call(this, methodName, Time.time + time, repeatRate));
    }
}

public class Transform {
    public Vector3 eulerAngles;
    /// <summary>
    /// Angles are added without wrapping, so y can exceed 360, unlike Unity, whose eulerAngles come
    /// back within 0 to 360.
    /// </summary>
    public void Rotate(Vector3 eulers) {
        eulerAngles = new Vector3(eulerAngles.x + eulers.x, eulerAngles.y + eulers.y, eulerAngles.z + eulers.z);
    }
}

public record struct Vector3(float x, float y, float z);
public record struct Vector2(float x, float y);

public static class Time {
    public static float time, deltaTime;
}

public static class Random {
    public static int Range(int minInclusive, int maxExclusive) => System.Random.Shared.Next(minInclusive, maxExclusive);
}

public class RuntimeAnimatorController {
    public string name;
}

public class Animator : Component {
    public RuntimeAnimatorController runtimeAnimatorController;
}

public class Renderer : Component {
    public Material material = new();
}

public class Material {
    readonly Dictionary<string, Vector2> offsets = new();
    public void SetTextureOffset(string name, Vector2 value) => offsets[name] = value;
    public Vector2 GetTextureOffset(string name) => offsets.GetValueOrDefault(name);
}

public class AudioSource : Component {
    public bool isPlaying;
    /// <summary>
    /// isPlaying stays true once set, unlike Unity, where it turns false when the clip ends or when
    /// there is no clip.
    /// </summary>
    public void Play() => isPlaying = true;
}

public static class AudioListener {
    public static bool pause;
}

public static class QualitySettings {
    static int level;
    public static void SetQualityLevel(int index) => level = index;
    public static int GetQualityLevel() => level;
}

// key=value lines in a file in the working folder, so that a choice outlives the run.
public static class PlayerPrefs {
    const string file = "PlayerPrefs.txt";

    static Dictionary<string, int> Load() => File.Exists(file)
        ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
        : new();

    public static int GetInt(string key, int defaultValue) => Load().GetValueOrDefault(key, defaultValue);

    public static void SetInt(string key, int value) {
        var prefs = Load();
        prefs[key] = value;
        File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
    }

    public static void DeleteAll() => File.Delete(file);
}
