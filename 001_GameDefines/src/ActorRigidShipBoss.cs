public class ActorRigidShipBoss : ActorRigidShip
{
}
