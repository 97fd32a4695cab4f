// Stand-in for the GameAnalytics SDK, an analytics service that is not rebuilt: the namespace the
// tracker imports, with one empty type.
namespace GameAnalyticsSDK
{
    public class GameAnalytics
    {
    }
}
