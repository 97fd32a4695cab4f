/// <summary>
/// Holds only the nested LockAspect enum, which declares no values.
/// </summary>
public class GUIAnchor
{
	public enum LockAspect
	{
	}
}
