/*
 * Collider shape kinds and contact lifecycle states for SolneBex physics code.
 */
namespace SolneBex
{
	public enum ColliderShape
	{
		Null = 0,
		Box = 1,
		Sphere = 2,
		LineList = 3,
		ConvexVertices = 4
	}

	public enum ContactState
	{
		Null = 0,
		New = 1,
		Persist = 2,
		Old = 3
	}
}
