/*
 * Declares the DeepThought Neuron class, which has no members; AnalyticsTracker takes it as a
 * metric.
 */
namespace DeepThought
{
    public class Neuron
    {
    }
}
