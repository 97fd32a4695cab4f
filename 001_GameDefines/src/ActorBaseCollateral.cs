public class ActorBaseCollateral : ActorBaseProject
{
}
