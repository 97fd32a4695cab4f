/// <summary>
/// A collateral actor type that adds nothing to ActorBaseProject's controller and weapons.
/// </summary>
public class ActorBaseCollateral : ActorBaseProject
{
}
