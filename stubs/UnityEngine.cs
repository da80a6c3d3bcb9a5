// A plain stand-in for the Unity engine: the members the gear scripts call, and a small frame loop.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;

    /// <summary>
    /// Any index but 0 or 1 gives z, where Unity throws outside 0 to 2.
    /// </summary>
    public float this[int index] => index == 0 ? x : index == 1 ? y : z;
}

public class Transform
{
    public Vector3 position;
    public Vector3 eulerAngles;

    /// <summary>
    /// Angles just add up, past 360 or below zero, where Unity keeps eulerAngles within 0 to 360.
    /// </summary>
    public void Rotate(float x, float y, float z)
    {
        eulerAngles.x += x;
        eulerAngles.y += y;
        eulerAngles.z += z;
    }
}

public class GameObject
{
    public Transform transform = new();
    private List<object> components = new();

    public T AddComponent<T>() where T : new()
    {
        T component = new T();
        components.Add(component);
        if (component is MonoBehaviour script)
        {
            script.gameObject = this;
            Engine.scripts.Add(script);
        }
        return component;
    }

    public T GetComponent<T>() => (T)components.Find(c => c is T);
}

public class Rigidbody
{
    public bool freezeRotation;
}

public class MonoBehaviour
{
    public GameObject gameObject;

    public T GetComponent<T>() => gameObject.GetComponent<T>();

    public void StartCoroutine(IEnumerator routine) => Engine.Resume(routine);
}

public class WaitForSeconds(float seconds)
{
    public float seconds = seconds;
}

public static class Application
{
    public static void Quit() => Engine.quit = true;
}

// The engine's own part: the host lays a scene out after Reset, then plays it, at 60 frames a second
public static class Engine
{
    public static float time;
    public static bool quit;
    internal static List<MonoBehaviour> scripts = new();
    private static List<(IEnumerator routine, float wake)> routines = new();

    public static void Reset()
    {
        scripts.Clear();
        routines.Clear();
        time = 0;
        quit = false;
    }

    // Plays at most the given number of frames, or until Application.Quit is called
    public static void Play(int frames)
    {
        Call("Start");
        for (int frame = 0; frame < frames && !quit; frame++)
        {
            time = frame / 60f;
            Call("Update");
            List<(IEnumerator routine, float wake)> due = routines.FindAll(r => time >= r.wake);
            routines.RemoveAll(r => time >= r.wake);
            due.ForEach(r => Resume(r.routine));
        }
    }

    internal static void Resume(IEnumerator routine)
    {
        if (routine.MoveNext())
        {
            routines.Add((routine, time + (routine.Current as WaitForSeconds)?.seconds ?? 0));
        }
    }

    private static void Call(string method)
    {
        foreach (MonoBehaviour script in scripts)
        {
            // Only non-public methods are found; Unity calls them whatever their access.
            script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(script, null);
        }
    }
}
