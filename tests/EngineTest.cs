using UnityEngine;
using Xunit;

// The engine stand-in is one static world, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of every test: a fresh, empty world, and frames of a fixed length.
/// </summary>
public abstract class EngineTest
{
    protected const float FRAME = 1f / 30f;

    protected EngineTest()
    {
        Engine.Reset();
    }

    protected static void Frames(int count, float deltaTime = FRAME)
    {
        for (int i = 0; i < count; i++)
            Engine.Frame(deltaTime);
    }

    /// <summary>
    /// A prefab: an object under an inactive holder, so it never wakes; its clones do.
    /// </summary>
    protected static T Prefab<T>(string name) where T : Component
    {
        GameObject holder = new GameObject("Prefabs");
        holder.SetActive(false);
        GameObject prefab = new GameObject(name);
        prefab.transform.SetParent(holder.transform);
        return prefab.AddComponent<T>();
    }

    protected static void AssertNear(Vector3 expected, Vector3 actual, float tolerance = 1e-3f)
    {
        Assert.True((expected - actual).magnitude <= tolerance, "expected " + expected + " but was " + actual);
    }
}
