/*
 * Unlocks score achievements in Google Play Games. SetScore maps difficulty 1, 2 or 3 to a pair of
 * achievements and increments each one whose threshold the score reaches. Nothing is sent unless
 * GooglePlayGamesService reports a signed-in player.
 */
using UnityEngine.SocialPlatforms;

namespace Assets.Scripts.Common.Services
{
    public static class GooglePlayGamesAchievementService
    {
        private const string Easy50 = "ACHIEVEMENT_EASY_50_ID";
        private const string Easy100 = "ACHIEVEMENT_EASY_100_ID";

        private const string Medium50 = "ACHIEVEMENT_MEDIUM_50_ID";
        private const string Medium100 = "ACHIEVEMENT_MEDIUM_100_ID";

        private const string Hard50 = "ACHIEVEMENT_HARD_50_ID";
        private const string Hard100 = "ACHIEVEMENT_HARD_100_ID";

        public static void SetScore(int difficulty, int score)
        {
            if (!GooglePlayGamesService.IsSignIn())
            { return; }

            // Any other difficulty value falls through without a call.
            switch (difficulty)
            {
                case 1: // Easy
                    ProcessEasy(score);
                    break;

                case 2: // Medium
                    ProcessMedium(score);
                    break;

                case 3: // Hard
                    ProcessHard(score);
                    break;
            }
        }

        private static void ProcessEasy(int score)
        {
            if (score >= 50)
            { IncrementAchievement(Easy50); }

            // The two checks are independent: a score of 120 increments both the 50 and the 100
            // achievement once each, while 70 increments only the 50 one.
            if (score >= 100)
            { IncrementAchievement(Easy100); }
        }

        private static void ProcessMedium(int score)
        {
            if (score >= 50)
            { IncrementAchievement(Medium50); }

            if (score >= 100)
            { IncrementAchievement(Medium100); }
        }

        private static void ProcessHard(int score)
        {
            if (score >= 50)
            { IncrementAchievement(Hard50); }

            if (score >= 100)
            { IncrementAchievement(Hard100); }
        }

        private static void IncrementAchievement(string achievementId)
        {
            // Each qualifying game adds one step, and the result callback does not act on success
            // or failure.
            GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement(achievementId, 1, AchievementHandler);
        }

        private static void AchievementHandler(bool success)
        { }
    }
}
