/*
 * InitialiseMaterial sets the main-texture scale of the assigned grab-pass material. Because the
 * Material itself is changed, every renderer sharing it shows the new scale.
 */
using UnityEngine;

public class ForceFieldGFX : MonoBehaviour
{
    public Material _grabPassMaterial;

    [HideInInspector]
    public float _length;
    public float _hitEffectDuration = 1.0f;
    float _hitTime = 0.0f;

    bool _hit;

    //**********************
    // set up these materials in the editor..
    //**********************
    public void InitialiseMaterial(Vector2 textureScale)
    {
        _grabPassMaterial.SetTextureScale("_MainTex", textureScale);
    }

    void Update()
    {
    }



}
