/*
 * Projectile drawn as a coloured quad that turns toward the firer's camera. Its Awake runs
 * Projectile's first, so on activation the base's movement coroutine and this class's facing
 * coroutine both start, and each stops once _active turns false.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Laser : Projectile
{
    public Transform _quad;

    protected override void Awake()
    {
        base.Awake();

        // Adds a second handler; the base one, added in base.Awake, still runs first.
        _onActivated += OnActivated;
    }

    private void OnActivated()
    {
        StartCoroutine(ActiveUpdate());
    }

    private IEnumerator ActiveUpdate()
    {
        // Runs once per frame while active and exits on the first check after Hit clears _active.
        while (_active == true)
        {
            AngleVisualTowardsCamera();
            yield return null;
        }
    }

    public Color _pColor
    {
        // Renderer.material gives this renderer its own material copy, so one laser's colour
        // doesn't change the others.
        set { _quad.GetComponent<Renderer>().material.color = value; }
    }

    public void PlayFireSound()
    {
        SoundManager.Instance.PlaySound("Player4_Laser");
    }

    public override void AngleVisualTowardsCamera()
    {
        // _firer and its controller's camera must be set by activation time, because
        // StartCoroutine runs the first step at once.
        Camera camera = _firer._controller._camera;
        Vector3 angleVector = camera.transform.position - _quad.position;
        // Only the quad turns; the laser's own transform, which the base moves along its forward
        // axis, keeps its heading.
        _quad.eulerAngles = Quaternion.LookRotation(angleVector).eulerAngles;

        Vector3 renderPosition = camera.WorldToViewportPoint(_quad.position);
        // Viewport x and y between 0 and 1 mean the point is inside the view, and z above 0 means
        // it is in front of the camera.
        bool isVisible = renderPosition.x >= 0 && renderPosition.x <= 1 && renderPosition.y >= 0 && renderPosition.y <= 1 && renderPosition.z > 0;
        Visible(isVisible);
    }
}
