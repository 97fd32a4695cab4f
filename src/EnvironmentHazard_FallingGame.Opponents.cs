public partial class EnvironmentHazard_FallingGame
{
    /// <summary>
    /// A popped opponent is no longer blocked, and this hazard stops listening to it.
    /// </summary>
    private void OnOpponentPopped(PoolableObject obj)
    {
        ActorBaseOpponent opponent = (ActorBaseOpponent)obj;
        opponent.blocked = false;
        opponent._onObjectPopped -= OnOpponentPopped;
    }
}
