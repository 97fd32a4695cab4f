/*
 * Declares a threat crosshair with normal and low variants, a base scale and speed, and the
 * threat's ShipTarget and actor id, plus the squared distances to that threat at the start and
 * now, for its owning ship.
 */
using UnityEngine;

public class ShipCrosshair : MonoBehaviour
{
    public float _scaleBase;
    public float _speed;
    public GameObject _crosshairObj;
    public GameObject _crosshairObjLow;

    private int _threatIdActor;
    private bool _shouldRender;
    private float _distToThreatOriginalSqrd;
    private float _distToThreatCurrentSqrd;
    private ShipTarget _threatTarget;
    private MeshRenderer _renderer;
    private ActorRigidShip _ownerActorShip;

    private void Awake()
    {
    }

    private void SetScale(float scale)
    {
    }

    private void OnEnable()
    {
    }

    private void Update()
    {
    }

    private void UpdateData()
    {
    }

    private void UpdateObject()
    {
    }
}
