using UnityEngine;
using Xunit;

// The engine stand-in keeps one scene in static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds the scene objects a test needs, as the engine loads them from a scene
/// </summary>
public static class Scene
{
    public static T add<T>(string name, GameObject parent = null) where T : Component, new()
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.SetParent(parent?.transform);
        return gameObject.AddComponent<T>();
    }

    /// <summary>
    /// Runs frames until the given time: first one at the current time, then steps of 0.05 s
    /// </summary>
    public static void runUntil(float time)
    {
        for (float delta = 0; Time.time < time - 0.025f; delta = 0.05f)
        {
            Engine.Frame(delta);
        }
    }
}
