public class ControllerActorRigidShip : ControllerActor
{
}
