public class ActorHolocron : ActorBaseProject
{
}
