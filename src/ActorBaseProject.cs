/*
 * Extends ActorBase with a controller and weapon transforms; ActorBaseOpponent, ActorHolocron,
 * ActorRigidShip and ActorBaseCollateral derive from it.
 */
using UnityEngine;

public class ActorBaseProject : ActorBase
{
    public ControllerActor _controller;
    public Transform[] _weaponTransforms;
}
