/// <summary>
/// A PathBlock_RunningGame subtype; the example host tells corners from straights by this type
/// alone.
/// </summary>
public class PathBlock_GroundedCorner : PathBlock_RunningGame
{
}
