// Stand-in for the Unity engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public enum SendMessageOptions { DontRequireReceiver }

public class Object
{
    public string name;
    public static implicit operator bool(Object o) { return o != null; }
    public static T FindObjectOfType<T>() { return GameObject.scene.SelectMany(g => g.components).OfType<T>().FirstOrDefault(); }
    /// <summary>
    /// Only GameObjects are removed, and at once; Unity destroys any Object, after the current
    /// frame.
    /// </summary>
    public static void Destroy(Object o) { GameObject.scene.Remove(o as GameObject); }
    public static void DontDestroyOnLoad(Object o) { }
}

public class GameObject : Object
{
    public static List<GameObject> scene = new List<GameObject>();
    internal List<Component> components = new List<Component>();
    public string tag;
    public bool activeSelf = true;
    public Transform transform;

    public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); scene.Add(this); }

    public T AddComponent<T>() where T : Component, new() { T c = new T { gameObject = this }; components.Add(c); return c; }
    public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
    public static GameObject FindGameObjectWithTag(string tag) { return scene.Find(g => g.tag == tag); }

    public void SetActive(bool value)
    {
        if (activeSelf == value)
            return;
        activeSelf = value;
        foreach (GameObject g in scene.Where(g => g.activeSelf && g.transform.IsUnder(transform)))
            g.transform.SendMessage(value ? "OnEnable" : "OnDisable");
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform { get { return gameObject.transform; } }

    /// <summary>
    /// The options argument is ignored and inactive objects still receive messages; Unity skips
    /// inactive objects and, without DontRequireReceiver, logs an error when no method matches.
    /// </summary>
    public void SendMessage(string method, object value = null, SendMessageOptions options = 0)
    {
        foreach (Component c in gameObject.components) {
            MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            m?.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
        }
    }
}

public class Transform : Component
{
    public Transform parent;
    public Transform root { get { return parent ? parent.root : this; } }
    internal bool IsUnder(Transform t) { return this == t || parent && parent.IsUnder(t); }
}

public class MonoBehaviour : Component { }
public class Collider : Component { }
public class AudioClip : Object { }

public class AudioSource : Component
{
    public void PlayOneShot(AudioClip clip) { Console.WriteLine("Sound: " + clip.name); }
}
