/*
 * Reports the finished level once, when the result state machine passes through PostScore. It
 * builds a level record from identity, session and level-stats values and posts it. It then sends
 * the same difficulty and score to the leaderboard service and to the achievement service. All
 * three steps read LevelStatsService, so it must still hold the finished level's values when
 * Update runs.
 */
using Assets.Scripts.Common.Services;
using Assets.Scripts.Level.Models;
using Assets.Scripts.Level.Services;

namespace Assets.Scripts.Result.Services
{
    public static class ResultScoreService
    {
        public static void Update()
        {
            PostLevelData();
            PostScore();
            PostAchievement();
        }

        private static void PostLevelData()
        {
            // Every stat in the record comes from LevelStatsService, the same source the result
            // labels read.
            LevelDataModel model = new LevelDataModel
            {
                UserCode = ClientIdentityService.GetUserCode(),
                SessionCode = GameSessionService.GetSessionId(),
                ClientVersion = ClientIdentityService.GetClientVersion(),
                Difficulty = LevelStatsService.GetDifficulty(),
                Spawns = LevelStatsService.GetSpawns(),
                Swaps = LevelStatsService.GetSwaps(),
                Points = LevelStatsService.GetScore()
            };

            LevelDataService.PostLevelData(model);
        }

        private static void PostScore()
        {
            int difficulty = LevelStatsService.GetDifficulty();
            int points = LevelStatsService.GetScore();

            GooglePlayGamesLeaderboardService.SetScore(difficulty, points);
        }

        private static void PostAchievement()
        {
            int difficulty = LevelStatsService.GetDifficulty();
            int points = LevelStatsService.GetScore();

            GooglePlayGamesAchievementService.SetScore(difficulty, points);
        }
    }
}
