/*
 * The same quad effect as Explosion, but it stays active until both its visual run and its sound
 * report completion. Awake builds the mesh and hides the object, and Explode shows it and stamps
 * the start time. OnEnable clears the frame count and both completion flags. LateUpdate counts
 * frames and, once numFramesToUse is reached, calls OnVisualsComplete; whichever of the two
 * completion handlers runs second deactivates the object.
 */
using UnityEngine;

public class ExplosionUnManaged : MonoBehaviour
{
    public Material material;
    public string _soundGroup;
    public int numFramesToUse;
    public float heightOffset;
    public float updateRate = 1.0F;

    int[] _triangles;
    MeshFilter _MeshFilter;
    MeshRenderer _MeshRenderer;
    UVSet[] _uvLookup;
    int _currentFrame = 0;
    int _maxFrames = 64;
    float _startTime;

    /// <summary>
    /// Completion is tracked separately for sound and visuals, and the object hides only when both
    /// flags are set, in either order.
    /// </summary>
    bool _completeSound;
    bool _completeEffects;

    // helper class
    class UVSet
    {
    }

    void Awake()
    {
        gameObject.AddComponent(typeof(MeshFilter));

        // Two triangles sharing the diagonal from vertex 0 to vertex 3 make the quad.
        _triangles = new int[] { 1, 3, 0, 0, 3, 2 };

        Vector3[] vertices = new Vector3[4];
        // This corner is lifted by Perlin noise of heightOffset, roughly 0 to 1 unit.
        vertices[2] = new Vector3(-0.5f, 0.5f + Mathf.PerlinNoise(1f, heightOffset), 0.5f);
        vertices[3] = new Vector3(0.5f, 0.5f, 0.5f);
        vertices[0] = new Vector3(-0.5f, -0.5f, 0.5f);
        vertices[1] = new Vector3(0.5f, -0.5f, 0.5f);
        // just assume 4 verts and ignore if there are more. Caller's responsibility

        _uvLookup = new UVSet[64];
        int index = 0;
        for (int x = 0; x < 8; x++)
        {
            for (int y = 0; y < 8; y++)
            {
                UVSet u = new UVSet();
                _uvLookup[index++] = u;
            }
        }

        Mesh m = new Mesh();
        m.vertices = vertices;
        m.SetTriangles(_triangles, 0);
        m.name = "Flat2Sided";
        m.RecalculateNormals();

        _MeshFilter = GetComponent<MeshFilter>();
        _MeshFilter.mesh = m;

        _MeshRenderer = gameObject.AddComponent(typeof(MeshRenderer)) as MeshRenderer;
        _MeshRenderer.material = material;

        gameObject.SetActive(false);
    }

    void OnEnable()
    {
        // Each enable starts a fresh run with nothing complete.
        _currentFrame = 0;
        _completeSound = false;
        _completeEffects = false;
    }

    public void Explode()
    {
        gameObject.SetActive(true);

        // LateUpdate measures elapsed time from this moment.
        _startTime = Time.time;
    }

    void OnSoundComplete()
    {
        _completeSound = true;
        if (_completeEffects == true)
        {
            // The sound ended after the visuals, so this call hides the object.
            gameObject.SetActive(false);
        }
    }

    void OnVisualsComplete()
    {
        _completeEffects = true;
        if (_completeSound == true)
        {
            // The visuals ended after the sound, so this call hides the object.
            gameObject.SetActive(false);
        }
    }

    void LateUpdate()
    {
        if (_currentFrame < numFramesToUse)
        {
            // hardcoded for debug
            float animationFPS = 60f;
            // Elapsed time is measured from Explode, not from the last advance. The first 1/60 s
            // adds nothing and after that every LateUpdate adds one, so at 60 fps a count of 30
            // finishes about 0.5 s after the start.
            if ((Time.time - _startTime) > (1.0f / animationFPS))
            {
                _currentFrame++;
            }
        }
        else
        {
            // Runs again on every LateUpdate after the count is reached, until the sound also
            // completes and the object hides.
            OnVisualsComplete();
        }
    }
}
