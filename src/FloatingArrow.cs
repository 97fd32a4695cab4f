/*
 * Component that keeps a debug flag, a rotating Transform, a rendering flag and a cached owner
 * actor and MeshRenderer for its Start, Awake and Update hooks.
 */
using UnityEngine;

public class FloatingArrow : MonoBehaviour
{
    public bool _renderDebugInfo;
    public Transform _rotatingObject;

    private bool _isRendering;
    private ActorBase _ownerActor;
    private MeshRenderer _renderer;

    private void Start()
    {
    }

    private void Awake()
    {
    }

    private void Update()
    {
    }
}
