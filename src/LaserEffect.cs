using System;
using UnityEngine;

public partial class LaserEffect : MonoBehaviour
{
    private Mesh _Mesh;
    public Transform start;
    public Transform end;
    public float lineWidth = 5.0f;
    public Material sabreMaterial;

    Camera _Camera;
    int[] _tris;
    MeshFilter _MeshFilter;
    MeshRenderer _MeshRenderer;
    float _lineLength;

    void Awake()
    {
        // find the attached camera and set it
        FindCamera();
    }

    /// <summary>
    /// Camera.main is null until a camera tagged MainCamera is active, so Update retries while
    /// _Camera is null.
    /// </summary>
    void FindCamera()
    {
        _Camera = Camera.main;
    }

    void Update()
    {
        // find the camera immediately
        if (_Camera == null)
            FindCamera();

        // With either end missing the effect is hidden and nothing else updates.
        if (start == null || end == null)
        {
            Visible(false);
            return;
        }
        else
        {
            Visible(true);
        }

        Vector3 lineVec = end.position - start.position;
        // Sits at the midpoint of start and end.
        gameObject.transform.position = end.position - lineVec * 0.5f;

        // Re-aims only once a camera is found and when its forward differs from ours, using an
        // exact float comparison.
        if (_Camera != null && 0 != ((Vector3)_Camera.cameraToWorldMatrix.GetColumn(2) - transform.forward).magnitude)
        {
            gameObject.transform.rotation = Quaternion.LookRotation(_Camera.cameraToWorldMatrix.GetColumn(2));
        }

        // Z scale is length / 9, with a 0.01 floor so a zero-length line never scales to 0.
        // Example: 18 units gives 2.
        gameObject.transform.localScale = new Vector3(1, 1, Mathf.Max(0.01f, lineVec.magnitude) / 9f);

        // The shader gets world length × 30, e.g. 2 units → 60. This writes to the shared
        // material, so every user sees it.
        _lineLength = Vector3.Magnitude(lineVec) * 30;
        sabreMaterial.SetFloat("_LineLength", _lineLength);


        //end length Debug - draw the length ray in red

        Vector3 lengthRay = Quaternion.AngleAxis(-90, transform.right) * lineVec;
        Debug.DrawRay(transform.position, lengthRay, Color.red);
    }

    void OnDrawGizmos()
    {
    }
}
