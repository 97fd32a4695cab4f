/// <summary>
/// An enum with no named values; AnalyticsTracker.LogLevelMetric takes one.
/// </summary>
public enum LevelMetric
{
}
