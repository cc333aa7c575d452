using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh start for each test: an empty data folder, no objects, the clock at zero.
/// </summary>
public abstract class GameTest : IDisposable
{
    readonly string folder = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));

    protected GameTest()
    {
        Environment.SetEnvironmentVariable("GAME_DATA_PATH", folder);
        Debug.quiet = true;
        Engine.Reset();
    }

    public void Dispose()
    {
        Engine.Reset();
        if (Directory.Exists(folder)) Directory.Delete(folder, true);
    }

    /// <summary>Runs frames of a sixtieth of a second until the condition holds or the frames run out.</summary>
    protected static bool RunUntil(Func<bool> condition, int frames = 3000)
    {
        for (int i = 0; i < frames && !condition(); i++) Engine.Frame(1f / 60f);
        return condition();
    }

    /// <summary>Creates an inactive object with the component, so its fields can be set before Awake.</summary>
    protected static T Make<T>(string name, Transform parent = null) where T : Component
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        if (parent != null) go.transform.parent = parent;
        return go.AddComponent<T>();
    }

    /// <summary>The object at a slash-separated path below the parent, made where it is missing.</summary>
    protected static GameObject Node(string path, Transform parent = null)
    {
        foreach (string name in path.Split('/'))
        {
            Transform found = parent != null ? parent.Find(name) : null;
            (found = found ?? new GameObject(name).transform).parent = parent;
            parent = found;
        }
        return parent.gameObject;
    }
}
