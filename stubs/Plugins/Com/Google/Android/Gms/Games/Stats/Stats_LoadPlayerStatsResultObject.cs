// Stand-in for the Google Play games player-stats result, as a plain type.
namespace Com.Google.Android.Gms.Games.Stats
{
    public class Stats_LoadPlayerStatsResultObject
    {
    }
}
