/*
 * Holds the state of one image on a GUIEd_Object: image and alpha texture names, UV rect, mesh,
 * textures, gradient settings and the GameObjects that carry them. Pending refresh work is kept as
 * bits in a private flags field, changed through SetFlag and ToggleFlag. Change notices arrive
 * through OnChange with a GUIEd_Object.ChangeFlag. An instance may own a second GUIObjectImageData
 * as its outline, and Deinitialise is the public teardown call.
 */
using System;
using UnityEngine;

public class GUIObjectImageData
{
	/// <summary>
	/// Nine anchor points, listed clockwise round the edge from TOP_LEFT, with CENTRE last at value
	/// 8.
	/// </summary>
	public enum Anchor
	{
		TOP_LEFT,
		TOP_CENTRE,
		TOP_RIGHT,
		RIGHT_CENTRE,
		BOTTOM_RIGHT,
		BOTTOM_CENTRE,
		BOTTOM_LEFT,
		LEFT_CENTRE,
		CENTRE
	}

	public enum Fitting
	{
		KEEP,
		FIT,
		CROP
	}

	[Flags]
	private enum GUIImageFlags
	{
		/// <summary>
		/// Single-bit values meant to be combined with bitwise OR; 0x200 is not assigned to any
		/// member.
		/// </summary>
		RefreshRequested = 0x1,
		IsRefreshing = 0x2,
		RefreshImageFitting = 0x4,
		RefreshVertexColors = 0x8,
		RefreshObject = 0x10,
		RefreshTranslation = 0x20,
		RefreshScale = 0x40,
		RefreshUV2 = 0x80,
		RefreshRotation = 0x100,
		RefreshTexturePackIndex = 0x400,
		RefreshMesh = 0x800,
		/// <summary>
		/// Same bit as RefreshRequested, so testing ShouldRefresh tests the RefreshRequested bit.
		/// </summary>
		ShouldRefresh = 0x1
	}

	/// <summary>
	/// Corners run top-left, top-right, bottom-left, bottom-right, so NUM_VERTS equals 4, one past
	/// the last corner.
	/// </summary>
	private enum VertId
	{
		TOP_LEFT,
		TOP_RIGHT,
		BOTTOM_LEFT,
		BOTTOM_RIGHT,
		NUM_VERTS
	}

	/// <summary>
	/// Static, so one setting applies to every image instance at once.
	/// </summary>
	public static bool FullRefreshMode;

	private GUIImageFlags _guiImageFlags;

	internal string _imageName;

	internal string _imageNameAlpha;

	internal Rect _imageUVRect;

	internal Mesh _imageMesh;

	internal Texture _imageTexture;

	internal Texture _imageTextureAlpha;

	internal GameObject _imageGameObject;

	internal GameObject _imageGameObjectAnchor;

	internal string _gradientTextureName;

	internal float _gradientYPosition;



	private GUIEd_Object _parentGuiObject;

	/// <summary>
	/// Static, so one triangle index array is shared by all image instances.
	/// </summary>
	private static int[] _triangles;

	private int _outlineIndex;

	/// <summary>
	/// The outline is held as another instance of this same class.
	/// </summary>
	private GUIObjectImageData _outline;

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

	public Material material
	{
		set
		{
		}
	}

	/// <summary>
	/// The outline argument defaults to -1 when the caller leaves it out.
	/// </summary>
	internal GUIObjectImageData(GUIEd_Object parentObj, int outline = -1)
	{
	}

	private void SetupTriangles(int[] windingOrder, int quadCount)
	{
	}

	private void SetupUVs(Vector2[] uvOrder, int quadCount)
	{
	}

	public void Deinitialise()
	{
	}

	private void DestroyObject(UnityEngine.Object obj)
	{
	}

	internal void OnChange(GUIEd_Object.ChangeFlag changeFlag)
	{
	}

	private void ClearOutline()
	{
	}

	private void CreateOutline(GUIEd_Styles.IOutlineList outlines)
	{
	}

	private void RefreshOutline()
	{
	}

	private void SetVerticesToRegion(Vector2 region)
	{
	}

	private void RefreshMaterial(string materialName = null)
	{
	}

	private void SetUVsFromTexture(int[] tris)
	{
	}

	private void SetUVsFromTexturePackIndex(int[] tris)
	{
	}

	private void SetSliceVertices(Vector3[] vertices, int row, Vector3[] left, Vector3[] right, GUIEd_Slice guiSlice)
	{
	}

	private void SetUVsFromTexturePackIndex_Slice(TexturePack pack, int[] tris, GUIEd_Slice guiSlice)
	{
	}

	private void SetUVsFromTexturePackIndex_Normal(TexturePack pack, int[] tris)
	{
	}

	private void RotateImage()
	{
	}

	private void ApplyVertexColoursToMesh()
	{
	}

	private void ToggleFlag(GUIImageFlags flag)
	{
	}

	private void SetFlag(GUIImageFlags flag, bool set)
	{
	}
}
