/*
 * Static holder for TexturePack objects; Create takes a texture, map text and name.
 */
using System.Collections.Generic;
using UnityEngine;

public class TexturePackManager
{
	/// <summary>
	/// Starts null, so the list exists only after something assigns it.
	/// </summary>
	private static List<TexturePack> _packs = null;

	public static void Create(Texture texture, string map, string name)
	{
	}
}
