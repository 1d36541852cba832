/*
 * Calls the rule services directly, mostly without a scene. It covers spawn delay, count, speed
 * and inversion from LevelStrategyService, stored statistics, the state-machine base class, await
 * timers, the HTTP queue, the rating and advert schedules, the advert status steps and the score
 * floor. Tests that draw from UnityEngine.Random seed it first, so the sets of results repeat.
 * Several tests clear PlayerPrefs first, because preferences and the services keep static state
 * between tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Common.Models;
using Assets.Scripts.Common.Services;
using Assets.Scripts.Level.Services;
using Assets.Scripts.Rating.Services;
using Assets.Scripts.Result.Enumerations;
using Assets.Scripts.Result.Services;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The rules that need no scene.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void SpawnDelayFallsWithDifficultyAndSpawnsDownToItsFloor()
        {
            // Worked values: difficulty 1 at spawn 1 waits 4 seconds and difficulty 2 waits 3.
            // Difficulty 1 is still at 3 by spawn 26, and difficulty 3 at spawn 100 waits 1.5.
            Assert.Equal(1f, LevelStrategyService.GetNextSpawn(3, 0));
            Assert.Equal(4f, LevelStrategyService.GetNextSpawn(1, 1));
            Assert.Equal(3f, LevelStrategyService.GetNextSpawn(2, 1));
            Assert.Equal(3f, LevelStrategyService.GetNextSpawn(1, 26));
            Assert.Equal(1.5f, LevelStrategyService.GetNextSpawn(3, 100));
        }

        [Fact]
        public void SpawnCountGrowsInStepsThatComeSoonerWithDifficulty()
        {
            UnityEngine.Random.InitState(7);
            // Collecting 200 draws into a set shows which counts can occur, not how often each
            // occurs.
            Func<int, int, HashSet<int>> counts = (difficulty, spawn) =>
                new HashSet<int>(Enumerable.Range(0, 200).Select(o => LevelStrategyService.GetNextCount(difficulty, spawn)));

            // On difficulty 1, spawn 9 allows only 1, spawn 10 adds 2 and spawn 15 adds 3.
            // Difficulty 3 still gives only 1 at spawn 5 but allows 3 by spawn 11.
            Assert.Equal(new[] { 1 }, counts(1, 9));
            Assert.Equal(new[] { 1, 2 }, counts(1, 10).OrderBy(o => o));
            Assert.Equal(new[] { 1, 2, 3 }, counts(1, 15).OrderBy(o => o));
            Assert.Equal(new[] { 1 }, counts(3, 5));
            Assert.Equal(new[] { 1, 2, 3 }, counts(3, 11).OrderBy(o => o));
        }

        [Fact]
        public void SpeedGrowsWithDifficultyAndSpawns()
        {
            Assert.Equal(2.5f, LevelStrategyService.GetNextSpeed(1, 0));
            // The last argument is the decimal precision of the float comparison.
            Assert.Equal(3.1f, LevelStrategyService.GetNextSpeed(3, 10), 4);
        }

        [Fact]
        public void OnlyLaterPairsAreInverted()
        {
            UnityEngine.Random.InitState(11);
            Func<int, int, int, HashSet<bool>> inverted = (difficulty, spawn, count) =>
                new HashSet<bool>(Enumerable.Range(0, 100).Select(o => LevelStrategyService.GetNextInverted(difficulty, spawn, count)));

            // Single and triple waves are never inverted, and neither are pairs before spawn 15 on
            // difficulty 1. From spawn 15 on difficulty 1, and by spawn 11 on difficulty 3, pairs
            // can come both ways.
            Assert.Equal(new[] { false }, inverted(1, 14, 2));
            Assert.Equal(new[] { false }, inverted(1, 50, 1));
            Assert.Equal(new[] { false }, inverted(1, 50, 3));
            Assert.Equal(2, inverted(1, 15, 2).Count);
            Assert.Equal(2, inverted(3, 11, 2).Count);
        }

        [Fact]
        public void StatisticsKeepFiftyEntriesTheBestAndTheAveragePerDifficulty()
        {
            PlayerPrefs.DeleteAll();

            // After 56 adds on difficulty 1, the 50 entries kept are 7 to 55 plus the last 3.
            // Their sum is 1519 + 3 = 1522, giving an average of 30.44, while the best stays 55.
            // Difficulty 2 averages (4 + 8) / 2 = 6, and the empty difficulty 3 gives 0 for both.
            for (var points = 1; points <= 55; points++)
            {
                GameStatisticService.AddPoints(1, points);
            }

            GameStatisticService.AddPoints(1, 3);
            GameStatisticService.AddPoints(2, 4);
            GameStatisticService.AddPoints(2, 8);

            Assert.Equal((Enumerable.Range(7, 49).Sum() + 3) / 50.0, GameStatisticService.GetAvgPoints(1));
            Assert.Equal(55, GameStatisticService.GetMaxPoints(1));
            Assert.Equal(6.0, GameStatisticService.GetAvgPoints(2));
            Assert.Equal(8, GameStatisticService.GetMaxPoints(2));
            Assert.Equal(0, GameStatisticService.GetMaxPoints(3));
            Assert.Equal(0.0, GameStatisticService.GetAvgPoints(3));
        }

        [Fact]
        public void StateServiceMovesThroughItsProcessorsAndStopsWhereThereIsNone()
        {
            // Trace: the first Update moves Sunday to Monday, and the callback sees GetCurrent
            // still Sunday. The second calls Monday's processor, which returns Monday, so no
            // change is reported. The third moves to Tuesday. The fourth finds no processor for
            // Tuesday and keeps it, and MondayCalls stays 2.
            var service = new Lights();
            var seen = new List<string>();
            service.Changed = (before, after) => seen.Add(before + ">" + after + " at " + service.GetCurrent());

            service.Update();
            service.Update();
            service.Update();
            service.Update();

            Assert.Equal(DayOfWeek.Tuesday, service.GetCurrent());
            Assert.Equal(new[] { "Sunday>Monday at Sunday", "Monday>Tuesday at Monday" }, seen);
            Assert.Equal(2, service.MondayCalls);
        }

        [Fact]
        public void AwaitIsReadyOncePerDelay()
        {
            using (var game = new Game())
            {
                // The timer is cleared first because timers are kept by name in static state.
                AwaitService.Clear("test");
                Assert.False(AwaitService.IsStarted("test"));

                // At 0.45 seconds the 0.5-second timer is not ready, at 0.55 it is. IsReady then
                // answers true only once for that delay.
                AwaitService.Start("test", 0.5f);
                Assert.True(AwaitService.IsStarted("test"));
                game.Wait(0.45f);
                Assert.False(AwaitService.IsReady("test"));

                game.Wait(0.1f);
                Assert.True(AwaitService.IsReady("test"));
                Assert.False(AwaitService.IsReady("test"));

                AwaitService.Clear("test");
                Assert.False(AwaitService.IsStarted("test"));
            }
        }

        [Fact]
        public void HttpQueueSkipsDuplicates()
        {
            // Push drops an item with the same Url and Data as one already queued but keeps one
            // with different Data. Pop returns the head without removing it; Remove takes it off.
            Game.EmptyQueue();

            var first = new HttpQueueItem { Url = "http://a/", Data = "1" };
            HttpQueueService.Push(first);
            HttpQueueService.Push(new HttpQueueItem { Url = "http://a/", Data = "1" });
            HttpQueueService.Push(new HttpQueueItem { Url = "http://a/", Data = "2" });

            Assert.Same(first, HttpQueueService.Pop());
            HttpQueueService.Remove(first);
            Assert.Equal("2", HttpQueueService.Pop().Data);
            HttpQueueService.Remove(HttpQueueService.Pop());
            Assert.Null(HttpQueueService.Pop());
        }

        [Fact]
        public void RatingShowsOnceAfterMoreThanTwoSessionsAndFourLevels()
        {
            // The rating needs more than two sessions and more than four levels: (2, 9) and (3, 4)
            // fail, (3, 5) passes. The second call is false because it has already been shown
            // once.
            PlayerPrefs.DeleteAll();
            PreferencesService.SetInt("SessionCounter", 2);
            PreferencesService.SetInt("LevelCounter", 9);
            Assert.False(RatingFlowService.DoShowRating());

            PreferencesService.SetInt("SessionCounter", 3);
            PreferencesService.SetInt("LevelCounter", 4);
            Assert.False(RatingFlowService.DoShowRating());

            PreferencesService.SetInt("LevelCounter", 5);
            Assert.True(RatingFlowService.DoShowRating());
            Assert.False(RatingFlowService.DoShowRating());
        }

        [Fact]
        public void AdvertShowsOnEveryThirdLevelOfASessionFromTheSecondSessionOn()
        {
            // From session 2, the advert shows only when the session's level count is a non-zero
            // multiple of 3. Counts 0, 1 and 2 give false, 3 gives true and 4 false. At count 6,
            // session 1 still gives false.
            PlayerPrefs.DeleteAll();
            PreferencesService.SetInt("SessionCounter", 2);
            while (GameSessionService.LevelCountInSession % 3 != 0 || GameSessionService.LevelCountInSession == 0)
            {
                Assert.False(ResultAdvertService.DoShow());
                GameSessionService.NewLevel();
            }

            Assert.True(ResultAdvertService.DoShow());
            GameSessionService.NewLevel();
            Assert.False(ResultAdvertService.DoShow());
            GameSessionService.NewLevel();
            GameSessionService.NewLevel();

            PreferencesService.SetInt("SessionCounter", 1);
            Assert.False(ResultAdvertService.DoShow());
        }

        [Fact]
        public void AdvertStatusMovesOnlyAlongItsPath()
        {
            // Each path resets the status and runs its moves in order. The cases show that a move
            // out of order is ignored: Start without Queue stays Undefined, Await right after
            // Queue stays Queued, and Finish right after Start stays Started. Fail takes effect
            // before the end, and a finished status ignores later moves. The final Reset keeps the
            // static status from leaking into other tests.
            var moves = new Dictionary<string, Action>
            {
                { "Queue", ResultAdvertService.Queue },
                { "Start", ResultAdvertService.Start },
                { "Await", ResultAdvertService.Await },
                { "Finish", ResultAdvertService.Finish },
                { "Skip", ResultAdvertService.Skip },
                { "Fail", ResultAdvertService.Fail }
            };
            Func<string, ResultAdStatus> play = path =>
            {
                ResultAdvertService.Reset();
                foreach (var move in path.Split(' '))
                {
                    moves[move]();
                }

                return ResultAdvertService.GetStatus();
            };

            Assert.Equal(ResultAdStatus.Finished, play("Queue Start Await Finish"));
            Assert.Equal(ResultAdStatus.Skipped, play("Queue Start Await Skip"));
            Assert.Equal(ResultAdStatus.Failed, play("Queue Fail"));
            Assert.Equal(ResultAdStatus.Failed, play("Queue Start Await Fail Finish"));
            Assert.Equal(ResultAdStatus.Undefined, play("Start Await Finish Skip Fail"));
            Assert.Equal(ResultAdStatus.Queued, play("Queue Await Finish Queue"));
            Assert.Equal(ResultAdStatus.Started, play("Queue Start Finish Skip"));
            Assert.Equal(ResultAdStatus.Finished, play("Queue Start Await Finish Queue Fail Skip"));
            ResultAdvertService.Reset();
        }

        [Fact]
        public void DecrementScoreStopsAtZero()
        {
            // Four points minus one decrement leaves 1, so a decrement takes 3 here; the next one
            // would go to -2 and is held at 0.
            LevelStatsService.Reset();
            for (var i = 0; i < 4; i++)
            {
                LevelStatsService.IncrementScore();
            }

            LevelStatsService.DecrementScore();
            Assert.Equal(1, LevelStatsService.GetScore());
            LevelStatsService.DecrementScore();
            Assert.Equal(0, LevelStatsService.GetScore());
        }

        /// <summary>
        /// A two-step state machine over DayOfWeek, used to trace when processors run and when
        /// StateChanged fires.
        /// </summary>
        private sealed class Lights : AbstractStateService<DayOfWeek>
        {
            public Action<DayOfWeek, DayOfWeek> Changed;
            public int MondayCalls;

            public Lights()
            {
                this.Register(DayOfWeek.Sunday, o => DayOfWeek.Monday);
                // MondayCalls counts every call: the first call keeps Monday and the second moves
                // to Tuesday.
                this.Register(DayOfWeek.Monday, o => ++this.MondayCalls < 2 ? o : DayOfWeek.Tuesday);
            }

            public override void StateChanged(DayOfWeek before, DayOfWeek after)
            {
                this.Changed(before, after);
            }
        }
    }
}
