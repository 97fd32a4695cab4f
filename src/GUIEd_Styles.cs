/// <summary>
/// Holds only the nested IOutlineList interface, which declares no members.
/// </summary>
public class GUIEd_Styles
{
	public interface IOutlineList
	{
	}
}
