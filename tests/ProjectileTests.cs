/*
 * Tests lasers taken from the pool. They activate a frame after being popped, fly along the firing
 * bone, turn their quad toward the camera, damage actors other than their firer, and go back to
 * the pool when destroyed on scenery. The constructor builds the camera; a laser prefab with speed
 * 30, life 100 and damage 6; a game controller holding the prefabs; a firer with 10 health; and a
 * bone at (2, 0, 10) facing +x. It then runs one 1 s frame.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ProjectileTests : EngineTest
{
    private readonly ActorBaseProject _firer;
    private readonly Collider _firerBody;
    private readonly Transform _bone;

    public ProjectileTests()
    {
        // Tagged MainCamera and left at the origin; the quad facing and visibility checks below
        // are measured from this position.
        GameObject cameraObject = new GameObject("Camera");
        cameraObject.tag = "MainCamera";
        Camera camera = cameraObject.AddComponent<Camera>();

        Laser laser = Prefab<Laser>("Laser");
        GameObject quad = new GameObject("Quad");
        quad.AddComponent<MeshRenderer>();
        quad.transform.SetParent(laser.transform);
        laser._quad = quad.transform;
        laser._speed = 30f;
        laser._life = 100f;
        laser._damage = 6f;

        GameController game = new GameObject("Game").AddComponent<GameController>();
        game._laserPrefab = laser.gameObject;
        game._lightsaberPrefab = Prefab<Lightsaber>("Lightsaber").gameObject;

        _firer = Actor<ActorBaseProject>(10f, out _firerBody);
        _firer._controller = _firer.gameObject.AddComponent<ControllerActor>();
        _firer._controller._camera = camera;

        _bone = new GameObject("Bone").transform;
        _bone.position = new Vector3(2f, 0f, 10f);
        _bone.rotation = Quaternion.Euler(new Vector3(0f, 90f, 0f));
        // Runs one 1 s frame before any test pops a laser, which is why the flight comment below
        // counts from t = 2.
        Frames(1, 1f);
    }

    /// <summary>
    /// Builds an actor with the given health on its ActorData, plus a child body collider whose
    /// ActorBasePhysics points back at the actor, so a hit on the collider reaches the actor. Other
    /// test classes reuse this helper.
    /// </summary>
    internal static T Actor<T>(float health, out Collider body) where T : ActorBase
    {
        GameObject actorObject = new GameObject(typeof(T).Name);
        actorObject.AddComponent<ActorData>()._health = health;
        T actor = actorObject.AddComponent<T>();
        GameObject bodyObject = new GameObject("Body");
        bodyObject.transform.SetParent(actorObject.transform);
        body = bodyObject.AddComponent<Collider>();
        bodyObject.AddComponent<ActorBasePhysics>().actor = actor;
        return actor;
    }

    private Laser Pop()
    {
        // Pops an active laser at the bone and records the firer, which the hit test relies on to
        // skip the firer's own body.
        Laser laser = (Laser)ObjectPool.PopPool(typeof(Laser), _bone, false, false, true);
        laser._firer = _firer;
        return laser;
    }

    [Fact]
    public void PoppedLaserActivatesNextFrameFliesFacesTheCameraAndHidesOutOfView()
    {
        Laser laser = Pop();
        Renderer quad = laser._quad.GetComponent<Renderer>();
        Assert.False(laser._active);

        Frames(1, 1f);
        Assert.True(laser._active);
        AssertNear(new Vector3(2f, 0f, 10f), laser.transform.position);

        // t = 3, fired at 2: 30 x (1 / (3 x 10)) = 1 unit along forward (+x).
        Frames(1, 1f);
        AssertNear(new Vector3(3f, 0f, 10f), laser.transform.position);
        // The quad faces along the line from the laser at (3, 0, 10) to the camera at the origin.
        AssertNear(Vector3.Normalize(new Vector3(-3f, 0f, -10f)), laser._quad.forward);
        Assert.True(quad.enabled);

        // This position is behind the camera, so the quad is hidden.
        laser.transform.position = new Vector3(0f, 0f, -5f);
        Frames(1, 1f);
        Assert.False(quad.enabled);
    }

    [Fact]
    public void LaserHitDamagesWithTheFirersIdIgnoresItsFirerAndKillsAtNoHealth()
    {
        Laser laser = Pop();
        Frames(1, 1f);
        DamageSpy target = Actor<DamageSpy>(10f, out Collider body);

        // The firer's own body is skipped, so the firer keeps all 10 health.
        laser.gameObject.SendMessage("OnTriggerEnter", _firerBody);
        Assert.Equal(10f, _firer._data._pHealth);

        laser.gameObject.SendMessage("OnTriggerEnter", body);
        // The first hit leaves 10 - 6 = 4. The second would take health below zero, so it kills.
        Assert.Equal(4f, target._data._pHealth);
        Assert.Equal(_firer._pId, target._damagerId);
        Assert.False(target._pDead);

        laser.gameObject.SendMessage("OnTriggerEnter", body);
        Assert.True(target._pDead);
    }

    [Fact]
    public void LaserDestroyedOnSceneryReturnsToThePoolAndIsReused()
    {
        Laser laser = Pop();
        Frames(1, 1f);
        laser._destroyOnHit = true;
        PoolableObject returned = null;
        // Subscribed only around the hit and removed straight after, so the handler does not
        // outlive this test.
        ObjectPool.DOnObjectReturned onReturned = obj => returned = obj;
        ObjectPool.OnAnyObjectReturned += onReturned;

        laser.gameObject.SendMessage("OnTriggerEnter", new GameObject("Wall").AddComponent<Collider>());
        ObjectPool.OnAnyObjectReturned -= onReturned;

        Assert.Same(laser, returned);
        Assert.False(laser.gameObject.activeSelf);
        // Pops ten inactive lasers; the returned laser must be among them, which shows it is
        // reused.
        PoolableObject[] next = Enumerable.Range(0, 10).Select(i => ObjectPool.PopPool(typeof(Laser), _bone, false, false, false)).ToArray();
        Assert.Contains(laser, next);
    }

    /// <summary>
    /// Actor that records the damager id it receives and then applies the damage as usual.
    /// </summary>
    private class DamageSpy : ActorBaseProject
    {
        public int _damagerId = -1;

        public override void TakeDamage(float amount, Vector3 pos, Vector3 normal, int damagerActorId = -1, bool quiet = false, int damageType = 0)
        {
            _damagerId = damagerActorId;
            base.TakeDamage(amount, pos, normal, damagerActorId, quiet, damageType);
        }
    }
}
