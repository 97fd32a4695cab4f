/// <summary>
/// Requested screen orientation: four fixed orientations and three auto-rotating modes.
/// </summary>
public enum SCREEN_ROTATION
{
	PORTRAIT_NORMAL = 0,
	LANDSCAPE_NORMAL = 1,
	PORTRAIT_INVERTED = 2,
	LANDSCAPE_INVERTED = 3,
	LANDSCAPE_AUTO = 4,
	PORTRAIT_AUTO = 5,
	AUTO = 6
}
