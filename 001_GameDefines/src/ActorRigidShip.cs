public class ActorRigidShip : ActorBaseProject
{
}
