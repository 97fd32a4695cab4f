/// <summary>
/// A subclass of ActorRigidShip with no members of its own.
/// </summary>
public class ActorRigidShipBoss : ActorRigidShip
{
}
