/*
 * Tests the object pool with prefabs made by Prefab, a pooled particle effect that sends itself
 * back to the pool after a delay, and a laser effect stretched between two transforms.
 */
using UnityEngine;
using Xunit;

public class PoolAndEffectsTests : EngineTest
{
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void FiredParticleEffectGoesBackToItsPoolAfterFiveSeconds(bool active)
    {
        GameObject prefab = Prefab<PoolableObject>("Explosion").gameObject;
        prefab.AddComponent<ParticlePooled>();
        // A pool of one, so the instance popped below is also the one Instantiate must return once
        // it has come back.
        ObjectPool.CreatePool<PoolableObject>(prefab, 1);

        PoolableObject effect = ObjectPool.PopPool(typeof(PoolableObject), new GameObject("At").transform, false, false, active);
        effect.GetComponent<ParticlePooled>().FireEffects();
        // At 4.9 s the effect is still out. One more frame of 0.2 s passes 5 s and sends it back,
        // for either value of active.
        Frames(1, 4.9f);
        Assert.True(effect.gameObject.activeSelf);

        Frames(1, 0.2f);
        Assert.False(effect.gameObject.activeSelf);
        Assert.False(effect._active);
        Assert.Same(effect, ObjectPool.Instantiate<PoolableObject>(prefab));
    }

    [Fact]
    public void AnEmptyPoolGrowsWithAnInactiveCopyOfItsPrefab()
    {
        GameObject prefab = Prefab<PathBlock_RunningGame>("Block").gameObject;
        prefab.GetComponent<PathBlock_RunningGame>()._positionAtEnd = new Vector3(0f, 0f, 5f);
        ObjectPool.CreatePool<PathBlock_RunningGame>(prefab, 1);

        // The first call takes the single pooled copy. The second finds the pool empty and must
        // make a new copy, inactive and carrying the prefab's _positionAtEnd.
        PathBlock_RunningGame first = ObjectPool.Instantiate<PathBlock_RunningGame>(prefab);
        PathBlock_RunningGame second = ObjectPool.Instantiate<PathBlock_RunningGame>(prefab);

        Assert.NotSame(first, second);
        Assert.False(second.gameObject.activeSelf);
        AssertNear(new Vector3(0f, 0f, 5f), second._positionAtEnd);
    }

    [Fact]
    public void LaserEffectSpansStartToEndAndHidesWithoutAnEnd()
    {
        GameObject cameraObject = new GameObject("Camera");
        cameraObject.tag = "MainCamera";
        cameraObject.AddComponent<Camera>();

        GameObject effectObject = new GameObject("LaserEffect");
        MeshRenderer renderer = effectObject.AddComponent<MeshRenderer>();
        LaserEffect effect = effectObject.AddComponent<LaserEffect>();
        effect.sabreMaterial = new Material("Sabre");
        effect.start = new GameObject("Start").transform;
        effect.end = new GameObject("End").transform;
        effect.end.position = new Vector3(0f, 18f, 0f);
        // Starts hidden; the first frame with both ends set shows it again.
        renderer.enabled = false;

        Frames(1);
        // The effect sits at the midpoint between start, at the origin, and end, at (0, 18, 0).
        AssertNear(new Vector3(0f, 9f, 0f), effect.transform.position);
        AssertNear(new Vector3(1f, 1f, 2f), effect.transform.localScale);
        Assert.Equal(540f, effect.sabreMaterial.GetFloat("_LineLength"), 3);
        Assert.True(renderer.enabled);

        // With no end set, the renderer is turned off.
        effect.end = null;
        Frames(1);
        Assert.False(renderer.enabled);
    }
}
