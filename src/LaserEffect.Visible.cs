using UnityEngine;

public partial class LaserEffect
{
    /// <summary>
    /// Shows or hides the MeshRenderer on this object.
    /// </summary>
    void Visible(bool visible)
    {
        if (_MeshRenderer == null)
        {
            _MeshRenderer = GetComponent<MeshRenderer>();
        }

        _MeshRenderer.enabled = visible;
    }
}
