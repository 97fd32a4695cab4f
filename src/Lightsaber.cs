/// <summary>
/// The force-lightning shot: a Projectile that flies along the direction it was fanned to.
/// </summary>
public class Lightsaber : Projectile
{
}
