/// <summary>
/// The first zone places its pass-through doors in the scene rather than through the path.
/// </summary>
public class Level_Stage1_Zone1 : Level
{
    public Door[] _passThroughDoorPieces;
}
