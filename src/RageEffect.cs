/*
 * Poolable rage visual holding a renderer, with a write-only colour property and Awake and Update
 * hooks.
 */
using UnityEngine;

public class RageEffect : PoolableObject
{
    public Renderer _renderer;

    private void Awake()
    {
    }

    private void Update()
    {
    }

    public Color _pColour
    {
        set { }
    }
}
