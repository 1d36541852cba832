/*
 * Plays LevelScene through real taps. Guide reads the lowest falling dots and chooses an order of
 * the three bottom dots that makes them land on a match, or miss. It then taps one gap to swap
 * toward that order and waits until the swap has stopped moving. The tests cover scoring, crossed
 * (Inverted) colours landing on either other colour, the lower-half tap zone and the collision
 * that ends a level. Colliders lists the bottom dots left to right by x, and every column index in
 * this file depends on that order.
 */
using System;
using System.Collections.Generic;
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

                // Each pass guides at most one wave, and ScoreText must show the new score after
                // each pass.
                while (LevelStatsService.GetScore() < 3)
                {
                    Guide(game, true);
                    Assert.Equal(LevelStatsService.GetScore().ToString(), game.Text("ScoreText"));
                }

                Assert.Equal(9, Host.World.Count(o => o.name.EndsWith("_small(Clone)")));
                // Plays on past the dots that spawn together, until a dot and a cross that spawned together have landed.
                var target = int.MaxValue;
                // target stays at int.MaxValue until a wave of more than one dot that includes an
                // Inverted dot is seen. It is then set two points above the current score, so the
                // loop stops after two more landings. The 60-spawn check fails the test if no such
                // wave ever comes.
                while (LevelStatsService.GetScore() < target)
                {
                    Assert.False(LevelElementCollisionService.IsCollision());
                    Assert.True(LevelStatsService.GetSpawns() < 60, "no dot and cross spawned together");
                    var wave = Guide(game, true);
                    if (wave.Count > 1 && wave.Any(o => o.Color.ToString().StartsWith("Inverted")) && target == int.MaxValue)
                    {
                        target = LevelStatsService.GetScore() + 2;
                    }
                }

                // With isMatchWanted false, Guide steers only the lowest dot onto a wrong colour
                // until a collision is flagged.
                while (LevelElementCollisionService.IsCollision() == false)
                {
                    Guide(game, false);
                }

                // The end of a level runs in this order: a shake, then a disappear, then
                // ResultScene. The final score becomes the best for difficulty 1.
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
                // Two rounds show that the swap count starts again each time the level is opened.
                for (var level = 1; level <= 2; level++)
                {
                    game.Open("LevelScene");
                    // The tap at y 2 is in the upper half and is ignored. Of the two taps on the
                    // left gap, the second lands while the first swap is still moving and is
                    // dropped, so only one left swap happens; 2 swaps after the right tap confirms
                    // this.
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
                // For each cross colour, spawning is stopped and three crosses of that colour are
                // placed over the three columns. Two land on other colours and score 2; the third
                // lands on its own colour and sets the collision.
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

                    // The one Spawn still present is the one that hit its own colour. Its column
                    // is round(x / 2.5) + 1: -2.5 gives 0, 0 gives 1, 2.5 gives 2. Substring(8)
                    // strips the 8 letters of "Inverted", so InvertedBlue is expected over
                    // BottomBlue.
                    var left = LevelElementQueryService.GetAll<LevelElementComponent>().Single(o => o.Type == ElementType.Spawn);
                    Assert.Equal("Bottom" + cross.ToString().Substring(8), Bottom()[(int)Math.Round(left.transform.position.x / 2.5f) + 1]);
                }
            }
        }

        private static string[] Bottom()
        {
            return Colliders().Select(o => o.gameObject.name).ToArray();
        }

        /// <summary>
        /// The bottom dots, from left to right.
        /// </summary>
        private static List<LevelElementComponent> Colliders()
        {
            return LevelElementQueryService.GetAll<LevelElementComponent>()
                .Where(o => o.Type == ElementType.Collider)
                .OrderBy(o => o.transform.position.x)
                .ToList();
        }

        /// <summary>
        /// Watches the lowest falling dots, and swaps the bottom dots one step toward an order where each of them
        /// lands on a match, or the lowest one does not, until the level ends. Returns the dots that fall side by side at the lowest height.
        /// </summary>
        private static List<LevelElementComponent> Guide(Game game, bool isMatchWanted)
        {
            // Only spawns above y -2.4 are counted, lowest first. Dots below that height are left
            // alone as already landing.
            var falling = LevelElementQueryService.GetAll<LevelElementComponent>().Where(o => o.Type == ElementType.Spawn && o.transform.position.y > -2.4f)
                .OrderBy(o => o.transform.position.y)
                .ToList();
            game.Wait(0.05f);
            if (falling.Count == 0 || LevelElementCollisionService.IsCollision())
            {
                return falling;
            }

            // Dots within 0.5 of the lowest height form one wave falling side by side.
            var lowest = falling.Where(o => o.transform.position.y < falling[0].transform.position.y + 0.5f).ToList();
            // When a miss is wanted, only the lowest dot must miss; the others in its wave may
            // land anywhere.
            var wave = isMatchWanted ? lowest : lowest.Take(1).ToList();
            var bottom = Colliders();
            // order[column] is the index in the current bottom list of the dot that should sit in
            // that column. A dot matches when its colour name equals the bottom dot's, or when it
            // is Inverted and not Inverted plus that colour; so InvertedBlue matches over Pink but
            // not over Blue.
            Func<int[], bool> fits = order => wave.All(dot =>
            {
                var name = dot.Color.ToString();
                var color = bottom[order[(int)Math.Round(dot.transform.position.x / 2.5f) + 1]].Color.ToString();
                var isMatch = name == color || (name.StartsWith("Inverted") && name != "Inverted" + color);
                return isMatch == isMatchWanted;
            });

            // The current order comes first, so nothing is tapped when the dots already fit. If no
            // order fits, First throws and the test fails.
            var orders = new[] { new[] { 0, 1, 2 }, new[] { 1, 0, 2 }, new[] { 0, 2, 1 }, new[] { 1, 2, 0 }, new[] { 2, 0, 1 }, new[] { 2, 1, 0 } };
            var wanted = orders.First(fits);
            if (wanted[0] == 0 && wanted[1] == 1)
            {
                return lowest;
            }

            // If bottom dot 0 should end up right of dot 1, the left gap is tapped; otherwise the
            // right gap. Only one swap is made per call.
            game.Tap(Array.IndexOf(wanted, 0) > Array.IndexOf(wanted, 1) ? -1 : 1, -2);
            // Waiting until no bottom dot has a MoveComponent lets the next snapshot see the
            // settled order.
            game.WaitUntil(() => bottom.All(o => o.GetComponent<MoveComponent>() == null));
            return lowest;
        }
    }
}
