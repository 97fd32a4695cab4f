/// <summary>
/// A ship actor that adds nothing to ActorBaseProject; ActorRigidShipBoss derives from it.
/// </summary>
public class ActorRigidShip : ActorBaseProject
{
}
