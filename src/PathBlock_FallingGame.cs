/*
 * Falling-game path block that holds its environment hazards, a passing one-shot sound name and a
 * write-only switch for those hazards, with overrides for Awake and activation.
 */
using UnityEngine;

public class PathBlock_FallingGame : PathBlock
{
    private const string PASSING_BLOCK_SOUND = "FallingOneShot";

    private EnvironmentHazard_FallingGame[] _environmentHazards;

    protected override void Awake()
    {
    }

    private void ActiveUpdate()
    {
    }

    protected override void OnActivated()
    {
    }

    public bool _pHazardsEnabled
    {
        set { }
    }
}
