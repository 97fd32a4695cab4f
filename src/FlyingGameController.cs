/*
 * Declares the flying game's controller, which holds rage and bonus amounts, the boost press
 * state, timers and the current boost value, with write-only properties for boost, rage, pause and
 * initialisation. Its constants set the boost rates, a bonus time of 10, a boost hold time of 0.2
 * with a mobile variant of 0, and three level node names.
 */
using UnityEngine;

public class FlyingGameController : GameController
{
    private const float _cBoostIncrementRate = 0.025f;
    /// <summary>
    /// Stored as a negative rate; its size is six times the increment's 0.025.
    /// </summary>
    private const float _cBoostDecrementRate = -0.15f;
    private const float _cBonusTime = 10f;
    private const float _cBoostHoldTime = 0.2f;
    private const float _cBoostHoldTimeMobile = 0f;
    private const string _cNodeName_Level_DiffMulti_Accuracy = "aiAccuracy";
    private const string _cNodeName_Level_DiffMulti_Damage = "aiDamage";
    private const string _cNodeName_Level_DiffMulti_HealthPickup = "healthPickup";

    private static FlyingGameController _instance;

    private float _rage;
    private float _rageForBonus;
    private float _rageDeducitonOnHit;
    private bool _boostPressed;
    private bool _hasInitialised;
    private float _boostTimer;
    private float _boostValueCurrent;
    private float _bonusTimer;

    public bool _pBoostPressed
    {
        set { }
    }

    public float _pRage
    {
        set { }
    }

    public override bool _pPaused
    {
        set { }
    }

    public bool _pHasInitialised
    {
        set { }
    }

    protected override void Awake()
    {
    }

    public override void startInitialising()
    {
    }

    protected override void Update()
    {
    }

    private void PopulatePools()
    {
    }

    private void UpdateBoostValues()
    {
    }

    public void PlayerHitTaken()
    {
    }

    public void PlayerHitGiven()
    {
    }

    protected override void OnDestroy()
    {
    }
}
