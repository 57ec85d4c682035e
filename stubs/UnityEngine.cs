// Stand-in for the Unity engine: what the scripts and the example call. No transform parents; the
// camera looks along +z with a 60° vertical field of view; boxes are axis-aligned.
using System;
using System.Collections.Generic;
using System.Linq;
using N = System.Numerics;

namespace UnityEngine;

public class SerializeField : Attribute { }
public class Header : Attribute { public Header(string header) { } }

public class Object {
    internal static List<Object> all = new();
    public Object() { all.Add(this); }
    public static T FindObjectOfType<T>() => all.OfType<T>().FirstOrDefault();
}

public class GameObject : Object {
    public Transform transform;
    public int layer;
    public GameObject() { transform = AddComponent<Transform>(); }
    /// <summary>
    /// This stub does not call Awake when a component is added, unlike Unity, which calls it at
    /// once; Scene sends it instead.
    /// </summary>
    public T AddComponent<T>() where T : Component, new() => new T { gameObject = this };
}

public class Component : Object {
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => all.OfType<T>().FirstOrDefault(c => (c as Component).gameObject == gameObject);
}

public class MonoBehaviour : Component { }
public class Rigidbody : Component { }
public class ScriptableObject : Object { }
public class Texture2D : Object { }

public class Transform : Component {
    public Vector3 position;
    public Vector3 localPosition { get => position; set => position = value; }
    public Quaternion rotation = Quaternion.identity;
}

public record struct Vector3(float x, float y, float z) {
    public static implicit operator N.Vector3(Vector3 v) => new(v.x, v.y, v.z);
    public static implicit operator Vector3(N.Vector3 v) => new(v.X, v.Y, v.Z);
    public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
}

public record struct Quaternion(float x, float y, float z, float w) {
    public static Quaternion identity => new(0, 0, 0, 1);
    public static implicit operator N.Quaternion(Quaternion q) => new(q.x, q.y, q.z, q.w);
    public static implicit operator Quaternion(N.Quaternion q) => new(q.X, q.Y, q.Z, q.W);
    public static Quaternion Lerp(Quaternion a, Quaternion b, float t) => N.Quaternion.Lerp(a, b, Math.Clamp(t, 0, 1));
    public static Quaternion RotateTowards(Quaternion from, Quaternion to, float maxDegreesDelta) =>
        N.Quaternion.Slerp(from, to, MathF.Min(1, maxDegreesDelta * MathF.PI / 360 / MathF.Acos(MathF.Min(1, MathF.Abs(N.Quaternion.Dot(from, to))))));
    public override string ToString() => $"({x:0.###}, {y:0.###}, {z:0.###}, {w:0.###})";
}

public record struct Ray(N.Vector3 origin, N.Vector3 direction);
public struct RaycastHit { public Vector3 point; }
public struct LayerMask { public int value; public static implicit operator int(LayerMask mask) => mask.value; }
public enum CursorLockMode { None, Locked, Confined }
public static class Cursor { public static bool visible = true; public static CursorLockMode lockState; }

public static class Input {
    internal static Dictionary<string, float> axes = new();
    public static Vector3 mousePosition;
    /// <summary>
    /// An axis that was never set gives 0 in this stub, unlike Unity, which throws for an axis that
    /// is not set up.
    /// </summary>
    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
}

public static class Screen { public static int width = 1920, height = 1080; }
/// <summary>
/// This stub uses a fixed 0.02 s for every frame, unlike Unity, where it is measured each frame.
/// </summary>
public static class Time { public static float deltaTime = 0.02f; }
public static class Mathf { public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max); }

public class Camera : Component {
    public Ray ScreenPointToRay(Vector3 pos) => new(transform.position,
        N.Vector3.Normalize(new(pos.x - Screen.width / 2f, pos.y - Screen.height / 2f, Screen.height / 2f / MathF.Tan(MathF.PI / 6))));
}

public class BoxCollider : Component { public Vector3 size; }

public static class Physics {
    public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask) {
        hitInfo = default;
        bool found = false;
        foreach (var box in Object.all.OfType<BoxCollider>()) {
            N.Vector3 half = (N.Vector3)box.size / 2, a = (box.transform.position - half - ray.origin) / ray.direction;
            N.Vector3 b = (box.transform.position + half - ray.origin) / ray.direction, near = N.Vector3.Min(a, b), far = N.Vector3.Max(a, b);
            float enter = MathF.Max(near.X, MathF.Max(near.Y, near.Z));
            if ((1 << box.gameObject.layer & layerMask) != 0 && 0 <= enter && enter <= MathF.Min(far.X, MathF.Min(far.Y, far.Z)) && enter <= maxDistance) {
                maxDistance = enter;
                hitInfo.point = ray.origin + ray.direction * enter;
                found = true;
            }
        }
        return found;
    }
}
