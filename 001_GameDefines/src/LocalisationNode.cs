public class LocalisationNode
{
}
