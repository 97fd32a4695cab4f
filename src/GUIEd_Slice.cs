/// <summary>
/// A plain class with no members.
/// </summary>
public class GUIEd_Slice
{
}
