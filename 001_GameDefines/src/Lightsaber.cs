public class Lightsaber : PoolableObject
{
}
