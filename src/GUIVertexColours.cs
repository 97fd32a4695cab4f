/*
 * Write-only per-corner colours and one alpha value for the vertex colours of a GUIEd_Object.
 */
using UnityEngine;

public class GUIVertexColours
{
	private GUIEd_Object _o;

	public Color topLeft
	{
		set
		{
		}
	}

	public Color topRight
	{
		set
		{
		}
	}

	public Color bottomLeft
	{
		set
		{
		}
	}

	public Color bottomRight
	{
		set
		{
		}
	}

	public float alpha
	{
		set
		{
		}
	}

	public GUIVertexColours(GUIEd_Object o)
	{
	}
}
