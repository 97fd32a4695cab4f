/*
 * Stores an actor's health; _pHealth reads and writes _health unchanged, and ActorBase.TakeDamage
 * keeps it at 0 or above.
 */
using UnityEngine;

public class ActorData : MonoBehaviour
{
    public float _health;

    public float _pHealth
    {
        get { return _health; }
        set { _health = value; }
    }
}
