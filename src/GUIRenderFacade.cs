/*
 * Render helper bound to the GUIEd_Camera passed at construction; it keeps a start depth for that
 * camera and a cache of materials by name, with calls to clear and refresh them and to keep other
 * cameras off the GUI layer.
 */
using System.Collections.Generic;
using UnityEngine;

public class GUIRenderFacade
{
	public GUIEd_Camera guiCamera;

	/// <summary>
	/// Stored as a byte, so the start depth is limited to 0 through 255.
	/// </summary>
	private byte _guiCamStartDepth;

	private Dictionary<string, Material> _materialDictionary;

	public GUIRenderFacade(GUIEd_Camera guiCamera_)
	{
	}

	private void Initialise()
	{
	}

	public void ClearMaterials()
	{
	}

	public void RefreshMaterials()
	{
	}

	public void EnsureNonGUICamerasAreNotRenderingGUILayer()
	{
	}

	public void Refresh()
	{
	}

	private static void TestRoundToSigPlace()
	{
	}
}
