using UnityEngine;
using System;

/// <summary>
/// Serializable so Unity saves and shows links; the fields must stay public.
/// </summary>
[System.Serializable]
public class NodeLink
{
    //the nodeID of the node that this link leads to
    public int linkToNodeId;

    //the action that needs to happen to traverse the link
    public int traverseLinkBehaviour;

    public NodeLink()
    {
    }
}
