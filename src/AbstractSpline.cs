/// <summary>
/// An empty generic abstract class with no members for a subclass to inherit.
/// </summary>
public abstract class AbstractSpline<T>
{
}
