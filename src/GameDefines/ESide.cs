namespace GameDefines
{
	/// <summary>
	/// The side the player chose first. Saved as its number, so the order must not change.
	/// </summary>
	public enum ESide
	{
		LIGHT = 0,
		DARK = 1
	}
}
