using System;
using System.Linq;
using Assets.Scripts.Common.Components;
using Assets.Scripts.Common.Enumerations;
using Assets.Scripts.Common.Infrastructure;
using Assets.Scripts.Common.Services;
using Assets.Scripts.Level.Components;
using Assets.Scripts.Level.Services;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The level, played as a person would.
    /// </summary>
    public class LevelTests
    {
        [Fact]
        public void DotsThatLandOnTheirColourScoreAndAWrongColourEndsTheLevel()
        {
            using (var game = new Game())
            {
                LevelStatsService.SetDifficulty(1);
                game.Open("LevelScene");

                while (LevelStatsService.GetScore() < 3)
                {
                    Guide(game, true);
                    var score = LevelStatsService.GetScore();
                    game.Wait(1f / 60);
                    Assert.Equal(score.ToString(), game.Text("ScoreText"));
                }

                Assert.Equal(9, Host.World.Count(o => o.name.EndsWith("_small(Clone)")));
                while (LevelElementCollisionService.IsCollision() == false)
                {
                    Guide(game, false);
                }

                game.WaitUntil(() => LevelElementQueryService.GetAll().IsExists<ShakeComponent>());
                game.WaitUntil(() => LevelElementQueryService.GetAll().IsExists<DisappearComponent>());
                game.WaitUntil(() => game.Scene == "ResultScene");
                Assert.Equal(LevelStatsService.GetScore(), GameStatisticService.GetMaxPoints(1));
            }
        }

        [Fact]
        public void TapsSwapTheBottomDotsOnlyOnTheLowerHalfAndNotWhileASwapMoves()
        {
            using (var game = new Game())
            {
                for (var level = 1; level <= 2; level++)
                {
                    game.Open("LevelScene");
                    game.Tap(0, 2);
                    game.Tap(-1, -2);
                    game.Tap(-1, -2);
                    game.Wait(0.5f);
                    Assert.Equal(new[] { "BottomPink", "BottomBlue", "BottomYellow" }, Bottom());

                    game.Tap(1, -2);
                    game.Wait(0.5f);
                    Assert.Equal(new[] { "BottomPink", "BottomYellow", "BottomBlue" }, Bottom());
                    Assert.Equal(2, LevelStatsService.GetSwaps());
                }

                game.Escape();
                Assert.Equal("MenuScene", game.Scene);
            }
        }

        [Fact]
        public void ACrossLandsSafelyOnTheTwoOtherColoursOnly()
        {
            using (var game = new Game())
            {
                foreach (var cross in new[] { ElementColor.InvertedBlue, ElementColor.InvertedPink, ElementColor.InvertedYellow })
                {
                    game.Open("LevelScene");
                    LevelSeedService.StopSpawn();
                    foreach (var x in new[] { -2.5f, 0f, 2.5f })
                    {
                        LevelElementInitializerService.InitializeAt(new Vector3(x, -1), new Vector3(x, -6), cross, 5f);
                    }

                    game.Wait(0.5f);
                    Assert.Equal(2, LevelStatsService.GetScore());
                    Assert.True(LevelElementCollisionService.IsCollision());

                    var left = LevelElementQueryService.GetAll<LevelElementComponent>().Single(o => o.Type == ElementType.Spawn);
                    Assert.Equal("Bottom" + cross.ToString().Substring(8), Bottom()[(int)Math.Round(left.transform.position.x / 2.5f) + 1]);
                }
            }
        }

        private static string[] Bottom()
        {
            return LevelElementQueryService.GetAll<LevelElementComponent>()
                .Where(o => o.Type == ElementType.Collider)
                .OrderBy(o => o.transform.position.x)
                .Select(o => o.gameObject.name)
                .ToArray();
        }

        /// <summary>
        /// Watches the lowest falling dot and swaps a bottom dot under it that matches it, or one that does not.
        /// </summary>
        private static void Guide(Game game, bool isMatchWanted)
        {
            var elements = LevelElementQueryService.GetAll<LevelElementComponent>().ToList();
            var falling = elements.Where(o => o.Type == ElementType.Spawn && o.transform.position.y > -2.4f)
                .OrderBy(o => o.transform.position.y)
                .FirstOrDefault();
            game.Wait(0.05f);
            if (falling == null)
            {
                return;
            }

            var bottom = elements.Where(o => o.Type == ElementType.Collider).OrderBy(o => o.transform.position.x).ToList();
            var column = (int)Math.Round(falling.transform.position.x / 2.5f) + 1;
            var name = falling.Color.ToString();
            Func<int, bool> fits = index =>
            {
                var color = bottom[index].Color.ToString();
                var isMatch = name == color || (name.StartsWith("Inverted") && name != "Inverted" + color);
                return isMatch == isMatchWanted;
            };

            if (fits(column))
            {
                return;
            }

            var from = Enumerable.Range(0, 3).Where(fits).OrderBy(o => Math.Abs(o - column)).First();
            var to = from + Math.Sign(column - from);
            game.Tap(Math.Min(from, to) == 0 ? -1 : 1, -2);
            game.WaitUntil(() => bottom.All(o => o.GetComponent<MoveComponent>() == null));
        }
    }
}
