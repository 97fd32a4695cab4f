/// <summary>
/// A ControllerActor subtype that adds nothing to its base.
/// </summary>
public class ControllerActorRigidShip : ControllerActor
{
}
