// Plain stand-in for the Unity engine: only what the game and example/ call.
global using Vector2 = System.Numerics.Vector2;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
namespace UnityEngine;

public class Sprite { public string name; }

public class GameObject
{
    public static List<GameObject> all = new();
    internal List<Component> components = new();
    public string name, tag;
    public bool activeSelf = true;
    public Transform transform;
    public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); all.Add(this); }
    public bool activeInHierarchy => activeSelf && transform.parent?.gameObject.activeInHierarchy != false;
    public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public void SetActive(bool value) => activeSelf = value;
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public bool CompareTag(string tag) => gameObject.tag == tag;
}

/// <summary>
/// Here right stays fixed, while in Unity it follows the rotation.
/// </summary>
public class Transform : Component { public Vector2 position, right = new(1, 0); public Transform parent; }

public class Collider2D : Component { }

public class SpriteRenderer : Component { public Color color; public Sprite sprite; }

/// <summary>
/// Moves at once here, while Unity applies MovePosition at the next physics step.
/// </summary>
public class Rigidbody2D : Component { public void MovePosition(Vector2 position) => transform.position = position; }

public class MonoBehaviour : Component
{
    public void StartCoroutine(IEnumerator routine) => Time.Resume(this, routine);
    public void StopAllCoroutines() => Time.routines.RemoveAll(r => r.owner == this);
    internal void Send(string message, params object[] args) => GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
    internal static IEnumerable<Component> Live() => GameObject.all.Where(o => o.activeInHierarchy).SelectMany(o => o.components);
    internal static void SendAll(string message) { foreach (var b in Live().OfType<MonoBehaviour>()) b.Send(message); }
}

public record WaitForSeconds(float seconds);

public record struct Color(float r, float g, float b);

public static class Mathf { public static float PingPong(float t, float length) => length - MathF.Abs(t % (2 * length) - length); }

public static class Time
{
    public static float time;
    internal static List<(MonoBehaviour owner, IEnumerator routine, float at)> routines = new();
    static HashSet<(Collider2D, Collider2D)> touching = new();

    /// <summary>
    /// Any yield other than a WaitForSeconds fails here, while Unity also accepts null as a wait of
    /// one frame.
    /// </summary>
    internal static void Resume(MonoBehaviour owner, IEnumerator routine) { if (routine.MoveNext()) routines.Add((owner, routine, time + ((WaitForSeconds)routine.Current).seconds)); }

    // One fixed frame; every collider is a unit box.
    public static void Step()
    {
        time += 0.02f;
        MonoBehaviour.SendAll("FixedUpdate");
        var colliders = MonoBehaviour.Live().OfType<Collider2D>().ToList();
        var now = (from a in colliders from b in colliders let d = Vector2.Abs(a.transform.position - b.transform.position)
                   where a != b && d.X < 1 && d.Y < 1 select (a, b)).ToHashSet();
        // Unlike Unity, this fires even when neither object of the pair has a Rigidbody2D.
        foreach (var (a, b) in now.Except(touching)) foreach (var m in a.gameObject.components.OfType<MonoBehaviour>()) m.Send("OnTriggerEnter2D", b);
        touching = now;
        foreach (var r in routines.Where(r => r.at <= time).ToList()) { routines.Remove(r); Resume(r.owner, r.routine); }
    }
}

public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }

public static class Debug
{
    public static void Log(string message) => Console.WriteLine(message);
    public static void LogWarning(string message) => Log("Warning: " + message);
}
