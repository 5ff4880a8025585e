// Stand-in for the Unity engine, which can't be had here: only the members called.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute
{
}

public record struct Vector3(float x, float y, float z);

public record struct Color(float r, float g, float b)
{
    public static Color green => new(0, 1, 0);
    public static Color blue => new(0, 0, 1);
    public static Color red => new(1, 0, 0);
}

public class MonoBehaviour
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
}

// Parents stand at the origin: position and localPosition are one
public class Transform
{
    public Vector3 position;
    public Vector3 localPosition { get => position; set => position = value; }
    public int childCount { get; private set; }
    /// <summary>
    /// Only raises the parent's child count, unlike Unity, which also moves the child under the
    /// parent.
    /// </summary>
    public void SetParent(Transform parent) => parent.childCount++;
}

public class GameObject
{
    public Transform transform = new();
    public bool activeSelf { get; private set; } = true;
    List<MonoBehaviour> components = new();
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() where T : MonoBehaviour => (T)components.Find(c => c is T);

    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    // Calls the method on each component, private ones too
    public void SendMessage(string methodName)
    {
        foreach (var component in components)
        {
            // A missing method is skipped silently here, unlike Unity, which logs an error when
            // there is no receiver.
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)?.Invoke(component, null);
        }
    }
}

public static class Input
{
    public static Vector3 mousePosition;
    public static int mouseButtonPressed = -1; // this frame; -1 for none
    public static bool GetMouseButtonDown(int button) => button == mouseButtonPressed;
}

public class Camera
{
    public static Camera main = new();
    public Vector3 ScreenToWorldPoint(Vector3 position) => position; // screen and world points coincide
}

public static class Mathf
{
    public static float Abs(float f) => Math.Abs(f);
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Application
{
    public static bool isPlaying { get; private set; } = true;
    public static void Quit() => isPlaying = false;
}
