using UnityEngine;

using System;

public class KDTree
{
    /// <summary>
    /// Points are split on the x, y and z axes of Vector3.
    /// </summary>
    private const int numDims = 3;



    public KDTree[] lr; // Left and right child.
    public int pivotIndex; // Index to pivot point.
    public int axis;



    static void SwapElements(int[] arr, int a, int b)
    {
    }

    /// <summary>
    /// Squared distances avoid a square root per point; the point at ignoreIndex is skipped so a
    /// stored point need not match itself.
    /// </summary>
    void Search(Vector3 pt, ref float bestSqSoFar, ref int bestIndex, int ignoreIndex)
    {
    }
}
