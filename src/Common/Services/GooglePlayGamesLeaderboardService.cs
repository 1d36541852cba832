/*
 * Posts a score through Unity's Social API to one of three leaderboards, chosen by difficulty 1, 2
 * or 3. It posts only when GooglePlayGamesService reports a signed-in player, and other
 * difficulties post nothing.
 */
using UnityEngine;

namespace Assets.Scripts.Common.Services
{
    public class GooglePlayGamesLeaderboardService
    {
        private const string Easy = "LEADERBOARD_EASY_ID";
        private const string Medium = "LEADERBOARD_MEDIUM_ID";
        private const string Hard = "LEADERBOARD_HARD_ID";

        public static void SetScore(int difficulty, int score)
        {
            if (!GooglePlayGamesService.IsSignIn())
            { return; }

            switch (difficulty)
            {
                case 1:  
                    Social.ReportScore(score, Easy, ScoreHandler);
                    break;

                case 2:    
                    Social.ReportScore(score, Medium, ScoreHandler);
                    break;

                case 3:    
                    Social.ReportScore(score, Hard, ScoreHandler);
                    break;
            }
        }

        /// <summary>
        /// The report outcome is not acted on, so a failed report is dropped silently.
        /// </summary>
        private static void ScoreHandler(bool success)
        { }
    }
}
