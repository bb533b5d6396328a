// Stand-in for the Unity engine: it draws and plays nothing, and holds only what the scripts in
// src/ call and what the example needs to play the engine's part.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z);

public record struct Color(float r, float g, float b)
{
    // h in 0..1: 0 red, 1/3 green, 2/3 blue.
    public static Color HSVToRGB(float h, float s, float v)
    {
        float f(float n) { float k=(n+h*6)%6; return v-v*s*Math.Clamp(Math.Min(k, 4-k), 0, 1); }
        return new Color(f(5), f(3), f(1));
    }
}

public struct Quaternion { public static Quaternion identity; }

public class HideInInspector : Attribute {}

public class Transform { public Vector3 position, localScale=new Vector3(1, 1, 1); }

public class GameObject
{
    public Transform transform=new Transform();
    private List<Component> components=new List<Component>();

    public T AddComponent<T>() where T : Component, new()
    {
        T component=new T { gameObject=this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => (T)(object)components.Find(c => c is T);

    // Calls the named message, public or private, on each component, as the engine does.
    public void SendMessage(string methodName)
    {
        foreach(Component c in components)
            c.GetType().GetMethod(methodName, BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic)?.Invoke(c, null);
    }
}

public class Component
{
    public GameObject gameObject;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    // Every object that Instantiate made, in order, as the scene holds them.
    public static List<GameObject> instantiated=new List<GameObject>();

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        GameObject copy=new GameObject();
        copy.transform.position=position;
        copy.transform.localScale=original.transform.localScale;
        instantiated.Add(copy);
        return copy;
    }
}

public class Camera : Component
{
    // The newest camera is the main one, on a 1920 x 1080 screen.
    public static Camera main;
    public Color backgroundColor;

    public Camera() { main=this; }

    public Vector3 ScreenToViewportPoint(Vector3 p) => new Vector3(p.x/1920, p.y/1080, p.z);
}

public class AudioSource : Component { public float pitch=1; }
public class AudioChorusFilter : Component { public float depth; }
public class AudioLowPassFilter : Component { public float cutoffFrequency; }

public static class Mathf
{
    public static float Sqrt(float f) => MathF.Sqrt(f);
    public static float Sin(float f) => MathF.Sin(f);
    public static float Cos(float f) => MathF.Cos(f);
    public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
}

public static class Input { public static Vector3 mousePosition; }
public static class Time { public static float deltaTime; }
public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
