/// <summary>
/// The actor on Level's holocron prefab; it adds nothing to ActorBaseProject.
/// </summary>
public class ActorHolocron : ActorBaseProject
{
}
