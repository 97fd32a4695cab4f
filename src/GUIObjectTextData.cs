/*
 * Holds the state of one text block on a GUIEd_Object: font, shader name, local and world bounds,
 * baseline, line metrics, localisation node and the GameObject that renders it. Pending refresh
 * work is kept as bits in a private flags field, changed through SetFlag and ToggleFlag, and
 * change notices come in through OnChange. Glyph building takes a GlyphCreateData carrying scale,
 * line height and outlines. An instance may own another GUIObjectTextData as its outline, and two
 * static fields hold a white texture and material shared by all instances.
 */
using System;
using UnityEngine;

public class GUIObjectTextData
{
	/// <summary>
	/// Bundles scale, line height and the outline list so the glyph methods take them as one
	/// argument.
	/// </summary>
	internal class GlyphCreateData
	{
		public float scale;

		public float lineHeight;

		public GUIEd_Styles.IOutlineList outlines;
	}

	public enum Alignment
	{
		LEFT,
		CENTRE,
		RIGHT
	}

	public enum Anchor
	{
		TOP,
		CENTRE,
		BOTTOM
	}

	/// <summary>
	/// Four modes, one more than images: KEEP, plus fitting only when smaller, only when larger, or
	/// always.
	/// </summary>
	public enum Fitting
	{
		KEEP,
		FIT_SMALLER,
		FIT_LARGER,
		FIT_ALWAYS
	}

	[Flags]
	private enum GUITextFlags
	{
		RefreshRequested = 0x1,
		IsRefreshing = 0x2,
		ForceFullRefresh = 0x4,
		RefreshSprites = 0x8,
		RefreshFormat = 0x10,
		RefreshSize = 0x20,
		RefreshFitting = 0x40,
		RefreshRotation = 0x80,
		/// <summary>
		/// Shares bit 0x1 with RefreshRequested, so both names test the same bit.
		/// </summary>
		ShouldRefresh = 0x1
	}

	private GUITextFlags _guiTextFlags;

	internal GUIFont _font;

	internal GameObject _textGameObject;

	private GUIEd_Object _parentGuiObject;

	internal string _shaderName;

	internal Rect _textBounds;

	internal Rect _worldTextBounds;

	internal float _baseline;

	internal float _baseHeight;

	private Texture2D _bakedText;

	private bool _active;

	private bool _materialIsUnique;

	public LocalisationNode _locNode;

	public bool _ignoreLocalisation;

	private int _numLines;

	private float _lineHeight;

	/// <summary>
	/// Static, so one white texture and its material serve every text instance.
	/// </summary>
	private static Texture2D _white;

	private static Material _whiteMat;

	private GUIObjectTextData _outline;

	private Material _textMaterial;

	private int _outlineIndex;

	/// <summary>
	/// Instance fields rather than static, so each text object keeps its own triangle and vertex
	/// index.
	/// </summary>
	private int triangleIndex;

	private int vertexIndex;

	private bool _hideCurrentChar;

	public bool IgnoreLocalisation
	{
		set
		{
		}
	}

	public void EnableRenderer(bool value)
	{
	}

	public float alphaInShader
	{
		set
		{
		}
	}

	public Color colorInShader
	{
		set
		{
		}
	}

	/// <summary>
	/// Both parameters are optional: parentObj defaults to null and outline to -1.
	/// </summary>
	internal GUIObjectTextData(GUIEd_Object parentObj = null, int outline = -1)
	{
	}

	private void MakeMaterialUnique()
	{
	}

	public void Deinitialise()
	{
	}

	internal void OnChange(GUIEd_Object.ChangeFlag changeFlag)
	{
	}

	public void OnDrawGizmos(Camera guiCamera)
	{
	}

	private void CreateGlyphSegments(GUIFontSpriteData currentSprite, GlyphCreateData glyphCreateData)
	{
	}

	/// <summary>
	/// v is passed by ref, so a new array assigned here is what the caller sees afterwards; topc
	/// and botc default to 0 and 1.
	/// </summary>
	private void CreateGlyphSegment(GUIFontSpriteData currentSprite, GlyphCreateData glyphCreateData, ref Vector3[] v, Vector2 uv2, float top, float bottom, float topc = 0f, float botc = 1f)
	{
	}

	private void RefreshOutline()
	{
	}

	private void ClearOutline()
	{
	}

	private void CreateOutline(GUIEd_Styles.IOutlineList outlines)
	{
	}

	private void explitlyDestroyOldMesh(MeshFilter filter)
	{
	}

	private void explicitlyDestroyMaterials(MeshRenderer renderer)
	{
	}

	private void DestroyObject(UnityEngine.Object obj)
	{
	}

	private void RefreshFitting()
	{
	}

	private void RefreshRotation()
	{
	}

	/// <summary>
	/// Both out parameters are set to null here, so callers receive a null filter and renderer.
	/// </summary>
	private void ValidateGameObject(string name, GameObject parent, out MeshFilter filter, out MeshRenderer renderer)
	{
		filter = null;
		renderer = null;
	}

	private void ToggleFlag(GUITextFlags flag)
	{
	}

	private void SetFlag(GUITextFlags flag, bool set)
	{
	}
}
