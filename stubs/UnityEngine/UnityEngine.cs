// A stand-in for the Unity engine: only what the scripts, scene and tests use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public static implicit operator bool(Object o) => o != null;
    public static T FindObjectOfType<T>() => GameObject.Active().OfType<T>().FirstOrDefault();
    /// <summary>
    /// Does nothing here, whereas Unity keeps the object alive across scene loads.
    /// </summary>
    public static void DontDestroyOnLoad(Object o) { }
    public static void DestroyImmediate(GameObject g) => GameObject.all.Remove(g);
}

public class GameObject : Object
{
    public static List<GameObject> all = new();
    public List<Component> components = new();
    public string tag = "Untagged";
    public Transform transform = new();
    public bool activeSelf = true;

    public GameObject() => all.Add(this);
    public void SetActive(bool value) => activeSelf = value;
    internal static List<Component> Active() => all.Where(g => g.activeSelf).SelectMany(g => g.components).ToList();

    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        foreach (var f in typeof(T).GetFields())
            if (f.FieldType.IsClass && f.FieldType.IsDefined(typeof(SerializableAttribute)))
                f.SetValue(c, Activator.CreateInstance(f.FieldType));
        components.Add(c);
        // Unity calls Awake before OnEnable; this stub calls only OnEnable.
        MonoBehaviour.Call(c, "OnEnable");
        return c;
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
}

public class Collider2D : Component { }

public class MonoBehaviour : Component
{
    List<IEnumerator> routines = new();
    bool started;

    public void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext()) routines.Add(routine);
    }

    public static void print(object message) => Debug.Log(message);

    internal static object Call(object script, string method) =>
        script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);

    // The player loop: one frame, with or without a fixed update.
    public static void PlayFrame(bool fixedStep = true)
    {
        var scripts = GameObject.Active().OfType<MonoBehaviour>();
        foreach (var s in scripts)
        {
            if (!s.started)
            {
                s.started = true;
                if (Call(s, "Start") is IEnumerator start) s.StartCoroutine(start);
            }
            if (fixedStep) Call(s, "FixedUpdate");
            Call(s, "Update");
            Call(s, "OnGUI");
        }
        foreach (var s in scripts)
            foreach (var r in s.routines.ToList())
                if (!(r.Current is WaitForSeconds w && w.until > DateTime.Now) && !r.MoveNext()) s.routines.Remove(r);
        Input.mouseUp = false;
        Input.keyDown = KeyCode.None;
    }
}

public class Transform
{
    public Vector3 position;
    public Vector3 up { get; set => field = value.normalized; } = new(0, 1, 0);
}

public record struct Vector2(float x, float y)
{
    public static Vector2 zero => default;
    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
    public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
}

public record struct Vector3(float x, float y, float z)
{
    float length => MathF.Sqrt(x * x + y * y + z * z);
    public Vector3 normalized => length > 0 ? new(x / length, y / length, z / length) : this;
    public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
}

public static class Screen
{
    public const int width = 800, height = 600;
}

public class Camera
{
    public static Camera main = new();
    /// <summary>
    /// A fixed 60 pixels per unit around the screen center, unlike Unity, where the camera decides.
    /// </summary>
    public Vector3 ScreenToWorldPoint(Vector3 p) => new((p.x - 400) / 60, (p.y - 300) / 60, 0);
}

public enum KeyCode { None, Space, Escape }

public static class Input
{
    public static Vector3 mousePosition;
    public static bool mouseHeld, mouseUp;
    public static KeyCode keyDown;
    /// <summary>
    /// The button number is ignored, unlike Unity, which tracks each button.
    /// </summary>
    public static bool GetMouseButton(int button) => mouseHeld;
    public static bool GetMouseButtonUp(int button) => mouseUp;
    public static bool GetKeyDown(KeyCode key) => key == keyDown;
}

public record struct RaycastHit2D(Collider2D collider);

public static class Physics2D
{
    /// <summary>
    /// Ignores direction and hits any active collider within 0.5 units of p on each axis, unlike
    /// Unity's ray cast.
    /// </summary>
    public static RaycastHit2D Raycast(Vector2 p, Vector2 direction) => new(GameObject.Active().OfType<Collider2D>()
        .FirstOrDefault(c => Math.Abs(c.transform.position.x - p.x) <= 0.5f && Math.Abs(c.transform.position.y - p.y) <= 0.5f));
}

public record struct Rect(float x, float y, float width, float height);

public class Texture { public static int made; public Texture() => made++; }

public static class GUI
{
    /// <summary>
    /// Draws nothing, unlike Unity.
    /// </summary>
    public static void DrawTexture(Rect position, Texture image) { }

    public static bool Button(Rect r, Texture image)
    {
        float x = Input.mousePosition.x, y = Screen.height - Input.mousePosition.y;
        return Input.mouseUp && x >= r.x && x <= r.x + r.width && y >= r.y && y <= r.y + r.height;
    }
}

public class WWW
{
    static readonly System.Net.Http.HttpClient http = new();
    public string text, error;
    public Texture texture => new(); // a new one each time

    public WWW(string url)
    {
        var uri = new Uri(url);
        if (Environment.GetEnvironmentVariable("WWW_ROOT") is { Length: > 0 } root) uri = new Uri(root + uri.PathAndQuery);
        try
        {
            text = uri.IsFile ? System.IO.File.ReadAllText(uri.LocalPath) : http.GetStringAsync(uri).GetAwaiter().GetResult();
        }
        catch (Exception e) { error = e.Message; }
    }
}

public class WaitForSeconds(float seconds)
{
    /// <summary>
    /// Measured in wall-clock time, unlike Unity, which uses scaled game time.
    /// </summary>
    internal DateTime until = DateTime.Now.AddSeconds(seconds);
}

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Application
{
    /// <summary>
    /// Prints the URL instead of opening it as Unity does.
    /// </summary>
    public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
}

public class HideInInspector : Attribute { }
