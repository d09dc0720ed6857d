// Stand-in for the Unity engine, not Unity itself: the members that the scripts call, and a frame step.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3 {
    public float x, y, z;
    public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
}

public struct Quaternion {
    public static Quaternion identity;
}

public class Object {
    public string name;

    /// <summary>
    /// Only null gives false here; Unity also gives false for an object that has been destroyed.
    /// </summary>
    public static implicit operator bool (Object obj) => obj != null;

    /// <summary>
    /// Returns nothing in this stub, while Unity's Instantiate returns the new copy.
    /// </summary>
    public static void Instantiate (Object original, Vector3 position, Quaternion rotation) {
        GameObject source = original as GameObject ?? ((Component)original).gameObject;
        GameObject copy = (GameObject)source.MemberwiseClone();
        copy.name = source.name + "(Clone)";
        copy.components = source.components.Select(c => (Component)c.MemberwiseClone()).ToList();
        copy.components.ForEach(c => c.gameObject = copy);
        copy.transform.position = position;
        Scene.objects.Add(copy);
    }

    public static void Destroy (GameObject obj) => Scene.destroyed.Add(obj);
}

public class GameObject : Object {
    public List<Component> components = new();
    public bool activeSelf = true;

    public GameObject (string name) {
        this.name = name;
        AddComponent<Transform>();
    }

    public Transform transform => GetComponent<Transform>();

    public T AddComponent<T> () where T : Component, new() {
        T c = new T { gameObject = this };
        components.Add(c);
        return c;
    }

    public T GetComponent<T> () => components.OfType<T>().FirstOrDefault();

    public void SetActive (bool value) => activeSelf = value;

    public static GameObject Find (string name) => Scene.objects.Find(g => g.activeSelf && g.name == name);
}

public class Component : Object {
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
}

public class Transform : Component {
    public Vector3 position;
    public Vector3 localScale = new(1, 1, 1);

    public void Translate (float x, float y, float z) {
        position = new Vector3(position.x + x, position.y + y, position.z + z);
    }
}

public class MonoBehaviour : Component {
    public static void print (object message) => Console.WriteLine(message);
}

public class TextMesh : Component {
    public string text;
}

public class Collision {
    public GameObject gameObject;
}

public static class Time {
    public static float time;
    /// <summary>
    /// Fixed at 0.02 seconds per frame here; in Unity, deltaTime varies from frame to frame.
    /// </summary>
    public const float deltaTime = 0.02f;
}

public static class Input {
    public static Dictionary<string, float> axes = new();
    public static float GetAxis (string axisName) => axes.GetValueOrDefault(axisName);
}

// The Unity player's part: the scene's objects and its frames.
public static class Scene {
    public static List<GameObject> objects = new();
    public static List<GameObject> destroyed = new();
    static HashSet<MonoBehaviour> started = new();
    static HashSet<(GameObject, GameObject)> touching = new();
    static int frames;

    public static void Reset () {
        objects.Clear(); destroyed.Clear(); started.Clear(); touching.Clear();
        Time.time = frames = 0;
    }

    public static void Step () {
        List<MonoBehaviour> scripts = Active().SelectMany(Scripts).ToList();
        Send(scripts.Where(started.Add), "Start");
        Send(scripts, "Update");

        List<GameObject> active = Active();
        HashSet<(GameObject, GameObject)> now = new();
        for (int i = 0; i < active.Count; i++){
            for (int j = i + 1; j < active.Count; j++){
                GameObject a = active[i], b = active[j];
                // Any two active objects that overlap get OnCollisionEnter here; Unity sends it
                // only between objects with colliders, one of them with a rigidbody.
                if (Overlap(a.transform, b.transform) && now.Add((a, b)) && !touching.Contains((a, b))){
                    Send(Scripts(a), "OnCollisionEnter", new Collision { gameObject = b });
                    Send(Scripts(b), "OnCollisionEnter", new Collision { gameObject = a });}}}
        touching = now;

        objects.RemoveAll(destroyed.Contains);
        destroyed.Clear();
        Time.time = ++frames * Time.deltaTime;
    }

    public static List<GameObject> Active () => objects.FindAll(g => g.activeSelf);

    static bool Overlap (Transform a, Transform b) {
        Vector3 p = a.position, q = b.position, s = a.localScale, t = b.localScale;
        return Math.Abs(p.x - q.x) * 2 < s.x + t.x && Math.Abs(p.y - q.y) * 2 < s.y + t.y;
    }

    static IEnumerable<MonoBehaviour> Scripts (GameObject g) => g.components.OfType<MonoBehaviour>();

    // The scripts' messages are private, as Unity allows: call them by name.
    static void Send (IEnumerable<MonoBehaviour> scripts, string message, params object[] args) {
        foreach (MonoBehaviour m in scripts.ToList()){
            try { m.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)?.Invoke(m, args); }
            catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException); }}
    }
}
