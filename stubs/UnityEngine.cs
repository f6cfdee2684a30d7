// A plain stand-in for Unity, the engine: only the members that src/ calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Object {
    internal bool destroyed;

    /// <summary>
    /// Only sets a flag; Unity destroys the object after the current frame.
    /// </summary>
    public static void Destroy(Object obj) => obj.destroyed = true;
}

public class MonoBehaviour : Object {
    object component;

    public MonoBehaviour() {
        SendMessage("Awake");
        // Start runs at once here; Unity calls it before the first frame.
        SendMessage("Start");
    }

    public void SendMessage(string methodName, object value = null) {
        GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            ?.Invoke(this, value == null ? null : new[] { value });
    }

    /// <summary>
    /// Creates the component if missing; Unity returns null.
    /// </summary>
    public T GetComponent<T>() where T : new() => (T)(component ??= new T());

    public void StartCoroutine(IEnumerator routine) {
        if (!destroyed) Time.Resume(routine);
    }
}

// No state machine takes the triggers; they stay pending.
public class Animator {
    public readonly SortedSet<string> triggers = new();

    public void SetTrigger(string name) => triggers.Add(name);

    public void ResetTrigger(string name) => triggers.Remove(name);
}

public class RequireComponent : Attribute {
    public RequireComponent(Type type) { }
}

public class SerializeField : Attribute { }

public class WaitForSeconds(float seconds) {
    public readonly float seconds = seconds;
}

public static class Time {
    public static float time { get; private set; }
    static readonly PriorityQueue<IEnumerator, float> waiting = new();

    internal static void Resume(IEnumerator routine) {
        if (routine.MoveNext()) waiting.Enqueue(routine, time + ((WaitForSeconds)routine.Current).seconds);
    }

    public static void Advance(float seconds) {
        float end = time + seconds;
        while (waiting.TryPeek(out var routine, out var wake) && wake <= end) {
            waiting.Dequeue();
            time = wake;
            Resume(routine);
        }
        time = end;
    }
}
