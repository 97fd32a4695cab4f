using UnityEngine;

public class MaterialFrameTick : MonoBehaviour
{

    public Material material;

    //use the time delta or internal timer..
    public bool useTimeStep;

    public float delay = 0.05f;

    float _curTime;


    // Update is called once per frame
    void Update()
    {
        // With useTimeStep the clock follows real frame time. Otherwise it adds delay each frame,
        // e.g. 0.05 × 60 frames = 3 per second at 60 fps.
        _curTime += useTimeStep ? Time.deltaTime : delay;

        material.SetFloat("_CurTime", _curTime);
    }
}
