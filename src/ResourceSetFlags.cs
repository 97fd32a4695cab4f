/// <summary>
/// Integer bit flags matching ResourceSet, where ALL is FRONT_END | GAME (1 | 2 = 3).
/// </summary>
public static class ResourceSetFlags
{
	public const int FRONT_END = 1;
	public const int GAME = 2;
	public const int ALL = 3;
}
