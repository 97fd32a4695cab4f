/// <summary>
/// blocked is set while a hazard stands in the opponent's way.
/// </summary>
public class ActorBaseOpponent : ActorBaseProject
{
    [System.NonSerialized]
    public bool blocked;
}
