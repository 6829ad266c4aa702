using System;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in engine holds one static scene, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of the tests that build a scene: each test starts from an empty one.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        EngineHost.ResetScene();
    }

    protected static T Add<T>(string name, GameObject parent = null) where T : Component
    {
        var go = new GameObject(name);
        if (parent != null)
            go.transform.SetParent(parent.transform);
        return go.AddComponent<T>();
    }

    /// <summary>What the action wrote to the console (Debug.Log and logged exceptions).</summary>
    protected static string CaptureLog(Action action)
    {
        var previous = Console.Out;
        var writer = new StringWriter();
        Console.SetOut(writer);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(previous);
        }
        return writer.ToString();
    }
}
