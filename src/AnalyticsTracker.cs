/*
 * An abstract contract for an analytics back end: init, and logging of named, custom,
 * parameterised, heatmap and level metrics, several of them keyed by a DeepThought Neuron, plus a
 * write-only Frozen switch.
 */
using System.Collections.Generic;
using DeepThought;

public abstract class AnalyticsTracker
{
    public abstract void init();
    public abstract void LogMetric(string metricName, string metricGroup = "", bool timer = false);
    public abstract void LogCustomMetric(Neuron metric);
    public abstract void LogParameterMetric(string metric, Dictionary<string, string> parameters);
    public abstract void LogHeatmapMetric(Neuron metricItem, long x, long y);
    public abstract void LogLevelMetric(Neuron metric, LevelMetric metricType, double value);
    public abstract bool Frozen { set; }
}
