/*
 * Declares a speed streak effect with streak transforms, spawn distance, travel speed and
 * variance. Each streak has a StreakInfo that keeps its renderer, its starting local rotation and
 * a replay delay, and refers back to its owner.
 */
using System.Collections.Generic;
using UnityEngine;

public class SpeedStreak : MonoBehaviour
{
    public bool _playEffect;
    public float _spawnDist;
    public float _travelSpeed;
    public float _variance;
    public Transform[] _streaks;

    private ActorBase _ownerActor;
    private List<StreakInfo> _streakData;

    private void Awake()
    {
    }

    private void Start()
    {
    }

    private void Update()
    {
    }

    private void UpdateShouldPlay()
    {
    }

    private void FindOwnerActor()
    {
    }

    internal class StreakInfo
    {
        /// <summary>
        /// The bonus replay bounds (0.1 to 0.75) are far shorter than the normal ones (4 to 9);
        /// spawn distance bounds are 50 to 70.
        /// </summary>
        private const float _cReplayDelayMinBonus = 0.1f;
        private const float _cReplayDelayMinNormal = 4f;
        private const float _cReplayDelayMaxBonus = 0.75f;
        private const float _cReplayDelayMaxNormal = 9f;
        private const float _cSpawnDistMin = 50f;
        private const float _cSpawnDistMax = 70f;

        internal SpeedStreak _owner;

        private float _delayBeforeReplay;
        private Renderer _renderer;
        private Transform _streak;
        private Quaternion _startingRotLocal;

        internal Transform _pStreak
        {
            set { }
        }

        internal void StartReplayDelay(bool bonusActive)
        {
        }

        /// <summary>
        /// Plane is a struct, so passing it by ref avoids a copy and lets changes reach the caller.
        /// </summary>
        internal void Update(bool show, ref Plane plane)
        {
        }
    }
}
