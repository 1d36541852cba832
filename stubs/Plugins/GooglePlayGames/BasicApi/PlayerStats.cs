// Stand-in for the Play Games player statistics and status codes, as plain types.
namespace GooglePlayGames.BasicApi
{
    public enum CommonStatusCodes
    {
        NotConnected
    }

    public class PlayerStats
    {
    }
}
