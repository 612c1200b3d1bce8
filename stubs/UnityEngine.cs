// Stand-in for the Unity engine: only what src/ and the start use.
using System;
using System.Collections;
using System.Collections.Generic;
using N = System.Numerics;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 up => new(0, 1, 0);
    public static Vector3 down => new(0, -1, 0);
    public static Vector3 back => new(0, 0, -1);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a) => a * -1;
    public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public record struct Color(float r, float g, float b, float a);

public record struct RaycastHit(float distance);

public class Transform
{
    const float Degree = MathF.PI / 180;
    public Vector3 position;
    N.Quaternion rotation = N.Quaternion.Identity;
    public Vector3 up => Turn(Vector3.up);
    public void Rotate(Vector3 e) => Rotate(e.x, e.y, e.z);
    public void Rotate(float x, float y, float z) => rotation *= N.Quaternion.CreateFromYawPitchRoll(y * Degree, x * Degree, z * Degree);
    public void Translate(Vector3 v) => position += Turn(v);
    public Vector3 TransformPoint(Vector3 p) => position + Turn(p);
    Vector3 Turn(Vector3 v)
    {
        var t = N.Vector3.Transform(new(v.x, v.y, v.z), rotation);
        return new(t.X, t.Y, t.Z);
    }
}

public class GameObject
{
    static Dictionary<string, GameObject> scene = new();
    public string name;
    public Transform transform = new();
    public GameObject(string name) => scene[this.name = name] = this;
    /// <summary>
    /// Unity returns null for a name that is not in the scene, but this lookup throws
    /// KeyNotFoundException.
    /// </summary>
    public static GameObject Find(string name) => scene[name];
}

public class MonoBehaviour
{
    public Transform transform = new();
    public AudioSource audio;
    public Rigidbody rigidbody;
    public Coroutine StartCoroutine(IEnumerator routine)
    {
        // Unity steps a started coroutine itself every frame, but here only the first step runs
        // and callers must drive the rest through KeepWaiting.
        routine.MoveNext();
        return new(routine);
    }
}

public class Rigidbody
{
    public Vector3 velocity, force;
    public Vector3 GetRelativePointVelocity(Vector3 point) => velocity;
    public void AddForceAtPosition(Vector3 f, Vector3 position) => force += f;
}

public class AudioClip { }

public class AudioSource { public AudioClip clip; public float pitch = 1; public bool isPlaying; public void Play() => isPlaying = true; }

public class GUITexture { public Color color; }

public class Collision { public GameObject gameObject; }

public static class Physics
{
    /// <summary>
    /// Unity tests against colliders, but this stub hits only the plane y = 0, and only when the
    /// ray aims downward from on or above it.
    /// </summary>
    public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit)
    {
        hit = new(origin.y / -direction.y);
        return origin.y >= 0 && direction.y < 0;
    }
}

public static class Mathf { public static float Lerp(float a, float b, float t) => a + (b - a) * t; }

public static class Time { public static float deltaTime = 0.02f; }

public static class Input { public static HashSet<string> heldKeys = new(); public static bool GetKey(string name) => heldKeys.Contains(name); }

public static class Application { public static int loadedLevel; public static void LoadLevel(int level) => loadedLevel = level; }

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public static class Gizmos { public static void DrawWireSphere(Vector3 center, float radius) => Console.WriteLine($"wire sphere {center}, radius {radius}"); }

public class WaitForSeconds(float seconds) { public float seconds = seconds; }

public class Coroutine(IEnumerator routine)
{
    public bool KeepWaiting() => routine.Current is Coroutine c && c.KeepWaiting()
        || routine.Current is WaitForSeconds w && (w.seconds -= Time.deltaTime) > 0
        || routine.MoveNext();
}
