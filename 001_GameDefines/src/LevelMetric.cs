public enum LevelMetric
{
}
