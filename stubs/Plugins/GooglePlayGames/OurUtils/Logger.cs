// Stand-in for the Play Games plugin's logger: it logs while PlayGamesPlatform.DebugLogEnabled is on.
namespace GooglePlayGames.OurUtils
{
    using UnityEngine;

    public static class Logger
    {
        public static void d(string message)
        {
            if (PlayGamesPlatform.DebugLogEnabled)
            {
                Debug.Log("GooglePlayGames: " + message);
            }
        }
    }
}
