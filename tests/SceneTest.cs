using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine stand-in keeps the scene, time and settings in static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test builds its scene as the example does, on an empty scene at time 0 with a
/// settings file of its own.</summary>
public abstract class SceneTest : IDisposable
{
    protected readonly string prefsFile = Path.GetTempFileName();

    protected SceneTest()
    {
        SceneRunner.Reset();
        SceneRunner.UsePrefsFile(prefsFile);
    }

    public void Dispose()
    {
        File.Delete(prefsFile);
    }

    protected static T Part<T>(string name = "part") where T : Component, new()
    {
        var part = new GameObject(name);
        return part.GetComponent<T>() ?? part.AddComponent<T>();
    }

    /// <summary>Gives each empty object, text, picture or transform field of the script a new
    /// object, as the scene's inspector does.</summary>
    protected static T Wire<T>(T script) where T : Component
    {
        foreach (FieldInfo field in script.GetType().GetFields())
        {
            Type type = field.FieldType;
            if (field.GetValue(script) == null && (type == typeof(GameObject) || type == typeof(Transform) || type == typeof(Text) || type == typeof(GUIText) || type == typeof(GUITexture)))
            {
                var part = new GameObject(field.Name);
                field.SetValue(script, type == typeof(GameObject) ? part : type == typeof(Transform) ? part.transform : typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(part, null));
            }
        }
        return script;
    }

    /// <summary>A trigger zone or checkpoint with that tag.</summary>
    protected static GameObject Zone(string tag)
    {
        var zone = new GameObject(tag) { tag = tag };
        zone.AddComponent<Collider>();
        return zone;
    }

    /// <summary>A car at the origin facing forward, with its script wired and its target far ahead.</summary>
    protected static T Car<T>(string tag = "car") where T : MonoBehaviour, new()
    {
        var car = new GameObject(tag) { tag = tag };
        car.AddComponent<Rigidbody>();
        car.AddComponent<Collider>();
        car.AddComponent<AudioSource>();
        T script = Wire(car.AddComponent<T>());
        if (script.GetType().GetField("target")?.GetValue(script) is Transform target)
        {
            target.position = new Vector3(0, 0, 100);
        }
        return script;
    }

    /// <summary>The car enters each checkpoint or zone in turn, one frame apart.</summary>
    protected static void Pass(Component car, params string[] tags)
    {
        foreach (string tag in tags)
        {
            Enter(car.gameObject, Zone(tag));
            SceneRunner.Frame();
        }
    }

    protected static void Enter(GameObject first, GameObject second)
    {
        SceneRunner.Trigger("OnTriggerEnter", first, second);
    }

    protected static void Stay(GameObject first, GameObject second)
    {
        SceneRunner.Trigger("OnTriggerStay", first, second);
    }

    protected static string[] Lap => new[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "lapadd" };
}
