/*
 * MonoBehaviour that maps names to a rectangle and channel within one texture, loaded from a map
 * given as a TextAsset or string, with resource locations for normal and low-memory use.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TexturePack : MonoBehaviour
{
	/// <summary>
	/// One entry per name: a Rect plus an integer channel.
	/// </summary>
	public class TextureInfo
	{
		public Rect rect;

		public int channel;
	}

	/// <summary>
	/// NonSerialized, so Unity saves neither the texture nor the init flag and both return to
	/// defaults after load.
	/// </summary>
	[NonSerialized]
	private Texture _texture;

	[NonSerialized]
	private bool isInitialised;

	public TextAsset map;

	public string mapString;

	public string resourceLocation;

	public string resourceLocationLowMemory;

	public ResourceSet resourceSet;

	private Dictionary<string, TextureInfo> _rects;

	private string[] _names;

	public Texture texture
	{
		set
		{
		}
	}
}
