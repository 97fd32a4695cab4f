/*
 * Analytics tracker that overrides each logging entry point of its base with an empty body, so
 * calling init, any metric logger or the Frozen setter has no effect.
 */
using UnityEngine;
using System;
using DeepThought;
using System.Collections.Generic;
using Hashtable = System.Collections.Hashtable;
using Random = UnityEngine.Random;
using GameAnalyticsSDK;

public class GaTracker : AnalyticsTracker
{
    public override void init()
    {
    }
    /// <summary>
    /// Callers may omit metricGroup and timer, which then default to empty and false.
    /// </summary>
    public override void LogMetric(string metricName, string metricGroup = "", bool timer = false)
    {
    }
    public override void LogCustomMetric(Neuron metric)
    {
    }
    public override void LogParameterMetric(string metric, Dictionary<string, string> parameters)
    {
    }
    public override void LogHeatmapMetric(Neuron metricItem, long x, long y)
    {
    }
    public override void LogLevelMetric(Neuron metric, LevelMetric metricType, double value)
    {
    }
    /// <summary>
    /// Only a setter is supplied, so Frozen is write-only here.
    /// </summary>
    public override bool Frozen
    {
        set
        {
        }
    }
}
