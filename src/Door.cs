/// <summary>
/// A door placed at the end of the path after a corner, or when the holocron target is reached.
/// </summary>
public class Door : PathBlock
{
}
