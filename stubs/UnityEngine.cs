// Stands in for the Unity engine (not rebuilt): only what src/ and example/ call; every object is a UI object.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
public class SerializeField : Attribute { }
public class Space : Attribute { public Space(float height) { } }
public class Header : Attribute { public Header(string header) { } }

public class Object {
    internal const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
    public virtual string name { get; set; }

    /// <summary>
    /// worldPositionStays is ignored here; Unity uses it to keep the world position when parenting.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Transform parent = null, bool worldPositionStays = true) {
        var map = new Dictionary<object, object>();
        var copy = original.Copy(map);
        foreach(var o in map.Values)
            foreach(var f in o.GetType().GetFields(Members))
                if(f.GetValue(o) is object v && map.TryGetValue(v, out var c)) f.SetValue(o, c);
        copy.name += "(Clone)";
        copy.transform.SetParent(parent);
        return copy;
    }

    /// <summary>
    /// Here Destroy only detaches the object from its parent, while Unity destroys it at the end of
    /// the frame.
    /// </summary>
    public static void Destroy(GameObject obj) => obj.transform.SetParent(null);
}

public class GameObject : Object {
    internal List<Component> components = new List<Component>();
    public GameObject(string name) { this.name = name; AddComponent<RectTransform>(); }
    public Transform transform => (Transform)components[0];
    public bool activeSelf { get; private set; } = true;
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

    public Component AddComponent(Type type) {
        var c = (Component)Activator.CreateInstance(type);
        c.gameObject = this;
        components.Add(c);
        type.GetMethod("Awake", Members)?.Invoke(c, null);
        return c;
    }

    internal GameObject Copy(Dictionary<object, object> map) {
        var copy = (GameObject)(map[this] = MemberwiseClone());
        copy.components = components.Select(c => (Component)(map[c] = c.Clone())).ToList();
        copy.transform.children = transform.children.Select(c => c.gameObject.Copy(map).transform).ToList();
        return copy;
    }
}

public class Component : Object {
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public override string name { get => gameObject.name; set => gameObject.name = value; }
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public T[] GetComponentsInChildren<T>() => gameObject.components.OfType<T>().Concat(transform.children.SelectMany(c => c.GetComponentsInChildren<T>())).ToArray();
    internal Component Clone() => (Component)MemberwiseClone();
}

public class MonoBehaviour : Component {
    static List<IEnumerator> running = new List<IEnumerator>();
    /// <summary>
    /// This runs to the first yield at once, as Unity does, but afterwards every yield waits
    /// exactly one FixedStep whatever it returns; Unity waits as the yielded instruction says.
    /// </summary>
    public void StartCoroutine(IEnumerator routine) { if(routine.MoveNext()) running.Add(routine); }
    /// <summary>
    /// The method runs at once and the delay is ignored, unlike Unity, which calls it after the
    /// given seconds.
    /// </summary>
    public void Invoke(string methodName, float time) => GetType().GetMethod(methodName, Members).Invoke(this, null);

    // Not Unity's: a fixed step of every coroutine, for the host loop.
    public static void FixedStep() {
        foreach(var routine in running.ToList()) if(!routine.MoveNext()) running.Remove(routine);
    }
}

public class Transform : Component {
    public Transform parent;
    public List<Transform> children = new List<Transform>();
    public Vector3 localPosition;

    public void SetParent(Transform p) {
        parent?.children.Remove(this);
        (parent = p)?.children.Add(this);
    }
}

public class RectTransform : Transform {
    public enum Axis { Horizontal, Vertical }
    public Rect rect;
    public void SetSizeWithCurrentAnchors(Axis axis, float size) { if(axis == Axis.Horizontal) rect.width = size; else rect.height = size; }
}

public struct Vector3 {
    public float x, y, z;
    public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => new Vector3 { x = a.x + (b.x - a.x) * t, y = a.y + (b.y - a.y) * t, z = a.z + (b.z - a.z) * t };
}

public struct Rect { public float width, height; }

public struct Color {
    public float r, g, b, a;
    public static Color white => new Color { r = 1, g = 1, b = 1, a = 1 };
    public override string ToString() => $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
}

public struct Color32 {
    Color color;
    public Color32(byte r, byte g, byte b, byte a) => color = new Color { r = r / 255f, g = g / 255f, b = b / 255f, a = a / 255f };
    public static implicit operator Color(Color32 c) => c.color;
}

public class Sprite : Object { public Rect rect; }
public class TextAsset : Object { public string text; }
public class AudioClip : Object { }
public class WaitForFixedUpdate { }

public class AudioSource : Component { public void PlayOneShot(AudioClip clip) => Console.WriteLine($"sound: {clip.name}"); }

public static class Resources {
    public static Dictionary<string, Object> Assets = new Dictionary<string, Object>();
    /// <summary>
    /// A missing path throws KeyNotFoundException here, whereas Unity's Resources.Load returns
    /// null.
    /// </summary>
    public static T Load<T>(string path) where T : Object => Assets[path] as T ?? ((GameObject)Assets[path]).GetComponent<T>();
}
}

namespace UnityEngine.UI {
public class Image : Component { public Sprite sprite; public Color color = Color.white; }
public class Text : Component { public string text; }
}
