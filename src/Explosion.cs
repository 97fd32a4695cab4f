/*
 * Builds a single quad mesh for a timed effect and keeps it hidden until Explode. Awake adds a
 * MeshFilter and MeshRenderer, builds four vertices with one corner raised by Perlin noise, fills
 * a 64-entry UVSet table and deactivates the object. Explode reactivates it, which makes OnEnable
 * restart the frame count. Each LateUpdate then advances the count at most once per 1/60 s until
 * numFramesToUse is reached, and the object deactivates again.
 */
using UnityEngine;

public class Explosion : MonoBehaviour
{
    public Material material;
    public string _soundGroup;
    /// <summary>
    /// The effect lasts this many counted frames. At the fixed 60 per second, 30 frames give about
    /// half a second, and 0 or less deactivates on the first LateUpdate.
    /// </summary>
    public int numFramesToUse;
    public float heightOffset;
    public float updateRate = 1.0F;

    int[] _triangles;
    MeshFilter _MeshFilter;
    MeshRenderer _MeshRenderer;
    UVSet[] _uvLookup;
    int _currentFrame = 0;
    int _maxFrames = 64;
    float _lastUpdate;
    bool _firstTime;
    float _startTime;

    // helper class
    class UVSet
    {
    }

    void Awake()
    {
        gameObject.AddComponent(typeof(MeshFilter));

        // The two triangles, 1-3-0 and 0-3-2, share the diagonal from vertex 0 to vertex 3 and
        // together cover the quad.
        _triangles = new int[] { 1, 3, 0, 0, 3, 2 };

        Vector3[] vertices = new Vector3[4];
        // PerlinNoise gives roughly 0 to 1, so this corner sits up to about one unit higher,
        // depending on heightOffset.
        vertices[2] = new Vector3(-0.5f, 0.5f + Mathf.PerlinNoise(1f, heightOffset), 0.5f);
        vertices[3] = new Vector3(0.5f, 0.5f, 0.5f);
        vertices[0] = new Vector3(-0.5f, -0.5f, 0.5f);
        vertices[1] = new Vector3(0.5f, -0.5f, 0.5f);
        // just assume 4 verts and ignore if there are more. Caller's responsibility

        _uvLookup = new UVSet[64];
        int index = 0;
        // Eight by eight entries fill exactly the 64 slots.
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
        // Normals are computed after the triangles exist, because they come from the faces.
        m.RecalculateNormals();

        _MeshFilter = GetComponent<MeshFilter>();
        _MeshFilter.mesh = m;

        _MeshRenderer = gameObject.AddComponent(typeof(MeshRenderer)) as MeshRenderer;
        _MeshRenderer.material = material;

        _firstTime = true;

        // Awake ends with the object hidden, so the quad shows only after Explode.
        gameObject.SetActive(false);
    }

    void OnEnable()
    {
        // Every enable starts the frames afresh and lets the first advance at once without waiting
        // for the interval.
        _firstTime = true;
        _currentFrame = 0;
    }

    public void Explode()
    {
        gameObject.SetActive(true);

        _startTime = Time.time;
    }

    void OnExplodeComplete()
    {
        gameObject.SetActive(false);
    }

    // Update is called once per frame
    void LateUpdate()
    {
        if (_currentFrame < numFramesToUse)
        {
            // hardcoded for debug
            float animationFPS = 60f;

            // The interval is about 0.0167 s since the last advance. At 30 fps every LateUpdate
            // passes the test and at 120 fps roughly every other one does; _firstTime lets the
            // first one pass at once.
            if (((Time.time - _lastUpdate) > (1.0f / animationFPS)) || _firstTime)
            {
                _firstTime = false;

                _lastUpdate = Time.time;

                _currentFrame++;
            }
        }
        else
        {
            // Hides the object once the count is reached; the next Explode starts again from frame
            // 0 through OnEnable.
            OnExplodeComplete();
        }
    }
}
