/*
 * Wraps a Rect for one GUIEd_Object, exposing x and y offset, width and height as write-only
 * properties alongside UpdateRect.
 */
using UnityEngine;

public class GUIRect
{
	private GUIEd_Object _o;

	private Rect _rect;

	public float xoffset
	{
		set
		{
		}
	}

	public float yoffset
	{
		set
		{
		}
	}

	public float width
	{
		set
		{
		}
	}

	public float height
	{
		set
		{
		}
	}

	public GUIRect(GUIEd_Object o)
	{
	}

	public void UpdateRect()
	{
	}
}
