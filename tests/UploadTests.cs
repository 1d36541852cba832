/*
 * Two xUnit tests run a Game through frames and check level-data uploads. The first plays a level
 * at difficulty 3, sends its posts through a local LevelDataServer and checks the JSON line
 * written to a temp file. The second queues two posts and waits until the first leaves the queue,
 * the queue empties and the menu is showing. Both use the WaitUntil helper, which ends the wait by
 * real time, not game time.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Threading;
using Assets.Scripts.Common.Services;
using Assets.Scripts.Level.Models;
using Assets.Scripts.Level.Services;
using Stubs;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The level data, posted through the queue, HttpQueueComponent and WWW to a receiver on this machine.
    /// </summary>
    public class UploadTests
    {
        [Fact]
        public void AFinishedLevelsDataReachesTheLevelDataServer()
        {
            var file = Path.GetTempFileName();
            var server = new LevelDataServer(new Uri("http://127.0.0.1:0/api/three-colors/level-data"), file);
            server.Start();

            try
            {
                using (var game = new Game())
                {
                    // The proxy uses server.Port, so Start must run first.
                    HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + server.Port);
                    LevelStatsService.SetDifficulty(3);
                    game.Open("LevelScene");
                    game.WaitUntil(() => game.Scene == "ResultScene", 120);
                    // The scene can change before the server writes the file, so frames keep
                    // running until it has content.
                    WaitUntil(game, () => File.ReadAllText(file).Length > 0);

                    var line = File.ReadAllLines(file)[0];
                    var expected = new[]
                    {
                        "\"UserCode\": \"" + ClientIdentityService.GetUserCode() + "\"",
                        "\"SessionCode\": \"" + GameSessionService.GetSessionId() + "\"",
                        "\"ClientVersion\": \"1.0.36\"",
                        "\"Difficulty\": \"3\"",
                        "\"Spawns\": \"" + LevelStatsService.GetSpawns() + "\"",
                        "\"Swaps\": \"0\"",
                        "\"Points\": \"" + LevelStatsService.GetScore() + "\""
                    };
                    // Numbers are also sent as quoted strings, so each field is matched as text.
                    // Swaps is 0 because the test makes no swaps.
                    Assert.All(expected, o => Assert.Contains(o, line));
                    // Parsing fails if the line is not valid JSON, which the substring checks
                    // alone would miss.
                    Assert.Equal(LevelStatsService.GetScore().ToString(), JsonDocument.Parse(line).RootElement.GetProperty("Points").GetString());
                    WaitUntil(game, () => HttpQueueService.Pop() == null);
                }
            }
            finally
            {
                // The finally block stops the server and deletes the file even when an assertion
                // fails.
                server.Stop();
                File.Delete(file);
            }
        }

        [Fact]
        public void AFailedPostIsDroppedAndTheNextOneIsSent()
        {
            using (var game = new Game())
            {
                LevelDataService.PostLevelData(new LevelDataModel { Points = 1 });
                LevelDataService.PostLevelData(new LevelDataModel { Points = 2 });
                Assert.Contains("\"Points\": \"1\"", HttpQueueService.Pop().Data);

                // This holds once the first post is gone, whether the second is still queued or
                // was already sent.
                WaitUntil(game, () => HttpQueueService.Pop() == null || HttpQueueService.Pop().Data.Contains("\"Points\": \"2\""));
                WaitUntil(game, () => HttpQueueService.Pop() == null);
                game.Wait(1.5f);
                Assert.Equal("MenuScene", game.Scene);
                Assert.NotNull(game.Find("prefabs/menu/play"));
            }
        }

        /// <summary>
        /// Runs frames until the condition holds, for at most five seconds of real time.
        /// </summary>
        private static void WaitUntil(Game game, Func<bool> condition)
        {
            var clock = Stopwatch.StartNew();
            while (condition() == false)
            {
                // The Stopwatch limit makes a stuck condition fail the test instead of hanging it.
                Assert.True(clock.ElapsedMilliseconds < 5000, "timed out");
                // Each step advances one 60 fps frame, then sleeps 5 ms of real time.
                game.Wait(1f / 60);
                Thread.Sleep(5);
            }
        }
    }
}
