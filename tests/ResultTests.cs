/*
 * Drives ResultScene and RatingScene with stats written straight into LevelStatsService and
 * GameStatisticService instead of playing a level. Each test then reads the shown texts, the scene
 * reached and the log lines written by the Play Games, advert and URL calls. PlayLevel fills the
 * current level's counters and the stored statistics. Answer taps the yes or no button of the
 * rating dialog, with a half-second wait before and after the tap.
 */
using System;
using System.Text;
using Assets.Scripts.Common.Services;
using Assets.Scripts.Level.Services;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The result after a level, and the rating dialog that it leads to.
    /// </summary>
    public class ResultTests
    {
        [Fact]
        public void ResultShowsAndReportsTheLevelAndPlayOpensTheDifficultyChoiceOnceMovedIn()
        {
            using (var game = new Game())
            {
                // An earlier best of 130 on difficulty 2 makes ScoreMaxText show 130 while this
                // level scores 100. PlayLevel(2, 100) gives 120 spawns and 40 swaps.
                GameStatisticService.AddPoints(2, 130);
                PlayLevel(2, 100);
                game.Open("ResultScene");
                game.Wait(0.1f);

                Assert.Equal(new[] { "100", "130", "120", "40" }, new[] { game.Text("ScoreText"), game.Text("ScoreMaxText"), game.Text("SpawnsText"), game.Text("SwapsText") });
                // A score of 100 on difficulty 2 goes to the medium leaderboard and reaches both
                // the 50 and the 100 medium achievements.
                Assert.True(game.Logged("Play Games: score 100 to LEADERBOARD_MEDIUM_ID"));
                Assert.True(game.Logged("achievement ACHIEVEMENT_MEDIUM_50_ID +1"));
                Assert.True(game.Logged("achievement ACHIEVEMENT_MEDIUM_100_ID +1"));

                // A tap at once is ignored and the scene stays. After 2 seconds the same tap opens
                // ReloadScene.
                game.Tap(0, -2);
                Assert.Equal("ResultScene", game.Scene);
                game.Wait(2);
                game.Tap(0, -2);
                game.Wait(0.1f);
                Assert.Equal("ReloadScene", game.Scene);

                // While signed out, the result reports no score and no achievement.
                GooglePlayGamesService.SignOut();
                game.Logs.Clear();
                PlayLevel(3, 60);
                game.Open("ResultScene");
                game.Wait(0.1f);
                Assert.False(game.Logged("Play Games: score"));
                Assert.False(game.Logged("achievement"));

                game.Escape();
                Assert.Equal("MenuScene", game.Scene);
            }
        }

        [Fact]
        public void PlayShowsTheAdvertOnItsTurnAndTheRatingOnce()
        {
            using (var game = new Game())
            {
                // With session 2 and the session's level count set to 2 mod 3, the first play
                // shows the advert and the fourth shows the next one. The counters set before the
                // third play make the rating due, and it appears only that once.
                PreferencesService.SetInt("SessionCounter", 2);
                while (GameSessionService.LevelCountInSession % 3 != 2)
                {
                    GameSessionService.NewLevel();
                }

                var scenes = new[] { "ReloadScene", "ReloadScene", "RatingScene", "ReloadScene" };
                var adverts = new[] { true, false, false, true };
                for (var level = 0; level < 4; level++)
                {
                    if (level == 2)
                    {
                        PreferencesService.SetInt("SessionCounter", 3);
                        PreferencesService.SetInt("LevelCounter", 4);
                    }

                    game.Open("LevelScene");
                    game.Open("ResultScene");
                    game.Logs.Clear();
                    game.Wait(2);
                    game.Tap(0, -2);
                    game.Wait(0.2f);

                    Assert.Equal(adverts[level], game.Logged("Advertisement nonRewarded"));
                    Assert.Equal(scenes[level], game.Scene);
                }
            }
        }

        [Fact]
        public void RatingAsksForAReviewOrForFeedbackAndEndsInTheDifficultyChoice()
        {
            using (var game = new Game())
            {
                game.Open("RatingScene");
                game.Wait(0.1f);
                // Yes to the first question leads to the review question. A second yes opens the
                // store link, logs the accept event and goes to ReloadScene.
                Assert.Equal(LocalizationService.GetLocalizedText("Rating.EnjoymentText"), game.Text("RatingText"));
                Answer(game, true);
                Assert.Equal("Would you give us a review in the app store?", game.Text("RatingText"));
                Answer(game, true);
                Assert.True(game.Logged("OpenURL market://details?id=YOUR_APPLICATION_ID"));
                Assert.True(game.Logged("event Statistic / Rating Dialog / Rating Accept"));
                Assert.Equal("ReloadScene", game.Scene);

                game.Open("RatingScene");
                Answer(game, false);
                Assert.Equal("Would you mind giving us some feedback?", game.Text("RatingText"));
                Answer(game, true);
                // The feedback link joins the UTF-8 Base64 forms of the application id, the
                // platform and the version.
                Func<string, string> code = o => Convert.ToBase64String(Encoding.UTF8.GetBytes(o));
                Assert.True(game.Logged("OpenURL http://feedback.example/feedback/" + code("YOUR_APPLICATION_ID") + "/" + code("android") + "/" + code("1.0.36")));
                Assert.Equal("ReloadScene", game.Scene);

                // Yes and then no on the review question opens no link, yet still ends in
                // ReloadScene.
                game.Logs.Clear();
                game.Open("RatingScene");
                Answer(game, true);
                Answer(game, false);
                Assert.False(game.Logged("OpenURL"));
                Assert.Equal("ReloadScene", game.Scene);
            }
        }

        /// <summary>
        /// Resets the level counters and runs points + 20 spawns. Score is raised on the first
        /// points of them and swaps on the first 40, so PlayLevel(2, 100) gives score 100, spawns
        /// 120 and swaps 40. It also stores the points for the difficulty.
        /// </summary>
        private static void PlayLevel(int difficulty, int points)
        {
            LevelStatsService.SetDifficulty(difficulty);
            LevelStatsService.Reset();
            for (var i = 0; i < points + 20; i++)
            {
                LevelStatsService.IncrementSpawns();
                if (i < points)
                {
                    LevelStatsService.IncrementScore();
                }

                if (i < 40)
                {
                    LevelStatsService.IncrementSwaps();
                }
            }

            GameStatisticService.AddPoints(difficulty, points);
        }

        private static void Answer(Game game, bool isYes)
        {
            game.Wait(0.5f);
            // The yes button sits at x 0.8125 and the no button at -0.8125, both at y -1.
            game.Tap(isYes ? 0.8125f : -0.8125f, -1);
            game.Wait(0.5f);
        }
    }
}
