/*
 * Declares a ship marker with friendly, enemy and low-detail variants, scale bounds and
 * draw-distance bounds. Private fields keep squared copies of the draw distances, the inverse of
 * the squared range, the player distance and the chosen scale, along with a force-off switch.
 */
using UnityEngine;

public class ShipTarget : MonoBehaviour
{
    public float _scaleMin;
    public float _scaleMax;
    public float _distanceDrawMin;
    public float _distanceDrawMax;
    public GameObject _friendlyTarget;
    public GameObject _friendlyTargetLow;
    public GameObject _enemyTarget;
    public GameObject _enemyTargetLow;

    private bool _shouldRender;
    private bool _isEnemy;
    private bool _forceOff;
    private float _distanceDrawMinSqrd;
    private float _distanceDrawMaxSqrd;
    private float _distanceDrawRangeSqrdInv;
    private float _distToPlayerSqrd;
    private float _scaleToUse;
    private float _scalePoportion;
    private float _scaleRange;
    private MeshRenderer _renderer;
    private ActorBase _ownerActor;

    public bool _pForceOff
    {
        set { }
    }

    private void Awake()
    {
    }

    private void Start()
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
