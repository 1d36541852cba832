/*
 * Times and places the falling elements of a level. Update waits on a named timer from
 * AwaitService, and each time it fires, Spawn asks LevelStrategyService how many elements to drop,
 * whether the wave is inverted and how fast the elements move, then picks a distinct lane and
 * color for each element. LastPositions and LastColors hold only the current wave and are emptied
 * after it. LastSpawns keeps the last color per lane across waves, so the next color can avoid
 * repeating it. Reset must run before a level starts, StopSpawn halts further waves, and all of
 * this state is static and shared by every caller.
 */
using Assets.Scripts.Common.Enumerations;
using Assets.Scripts.Common.Services;
using Assets.Scripts.Level.Constants;
using Assets.Scripts.Level.Enumerations;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using UnityEngine;

namespace Assets.Scripts.Level.Services
{
    public class LevelSeedService
    {
        /// <summary>
        /// Retry limit for the random lane and color picks. Half of it is also the point after
        /// which GetNextColor accepts a lane's previous color.
        /// </summary>
        private const Int32 MaxIterations = 100;
        /// <summary>
        /// Last color placed in each lane; it is kept across waves and only emptied by Reset.
        /// </summary>
        private static readonly Dictionary<ElementPosition, ElementColor> LastSpawns = new Dictionary<ElementPosition, ElementColor>();
        private static readonly List<ElementPosition> LastPositions = new List<ElementPosition>();
        private static readonly List<ElementColor> LastColors = new List<ElementColor>();
        /// <summary>
        /// Waves spawned since Reset. It is passed to LevelStrategyService to scale the delay,
        /// count, inversion and speed.
        /// </summary>
        private static Int32 spawnCount;
        private static Boolean allowSpawn;

        public LevelSeedService()
        {
        }

        /// <summary>
        /// Clears the wave counter, re-enables spawning and drops both the lane history and any
        /// pending spawn timer, so the next Update starts again with the initial delay.
        /// </summary>
        public static void Reset()
        {
            spawnCount = 0;
            allowSpawn = true;

            LastSpawns.Clear();

            AwaitService.Clear(LevelAwaitKeys.Spawn);
        }

        public static void Update()
        {
            if (!allowSpawn)
            {
                return;
            }

            Int32 difficulty = LevelStatsService.GetDifficulty();

            // First wave: only the timer is started, and GetNextSpawn returns its initial value of
            // 1 for a spawn count of zero, so nothing drops on this call. The IsStarted check
            // keeps later calls from restarting the timer.
            if ((spawnCount == 0) && (!AwaitService.IsStarted(LevelAwaitKeys.Spawn)))
            {
                AwaitService.Start(LevelAwaitKeys.Spawn, LevelStrategyService.GetNextSpawn(difficulty, spawnCount));

                return;
            }

            if (!AwaitService.IsReady(LevelAwaitKeys.Spawn))
            {
                return;
            }

            // The delay for the next wave is read after Spawn has incremented spawnCount, so it
            // uses the new count. For example, after the first wave at difficulty 1 it is 4 - 0 -
            // 0/25 = 4.
            Spawn();

            AwaitService.Start(LevelAwaitKeys.Spawn, LevelStrategyService.GetNextSpawn(difficulty, spawnCount));
        }

        public static void StopSpawn()
        {
            allowSpawn = false;
        }

        #region Spawn

        private static void Spawn()
        {
            LevelStatsService.IncrementSpawns();

            Int32 difficulty = LevelStatsService.GetDifficulty();

            // The count is 1 to 3, and inversion is only possible when it is 2, because
            // GetNextInverted rejects 1 and 3.
            Int32 count = LevelStrategyService.GetNextCount(difficulty, spawnCount);
            Boolean inverted = LevelStrategyService.GetNextInverted(difficulty, spawnCount, count);

            if (inverted)
            {
                SpawnInverted(difficulty, count);
            }
            else
            {
                SpawnRegular(difficulty, count);
            }

            // The counter advances only after all elements of the wave are placed, so every
            // element in one wave gets the same speed input.
            spawnCount++;

            // Emptying the per-wave lists means lanes and colors only have to differ within a
            // wave, not from the previous wave.
            LastPositions.Clear();
            LastColors.Clear();
        }

        private static void SpawnRegular(Int32 difficulty, Int32 count)
        {
            for (Int32 i = 0; i < count; i++)
            {
                // Each pick excludes the lanes and colors already used earlier in this wave; the
                // current picks are added to the lists only afterwards.
                ElementPosition position = GetNextPosition(LastPositions);
                ElementColor color = GetNextColor(LastColors, position);
                Single speed = LevelStrategyService.GetNextSpeed(difficulty, spawnCount);
                Vector3 from = GetFrom(position);
                Vector3 to = GetTo(position);

                LastPositions.Add(position);
                LastColors.Add(color);

                LastSpawns[position] = color;

                LevelElementInitializerService.InitializeAt(from, to, color, speed);
            }
        }

        /// <summary>
        /// Works like SpawnRegular, except the last element is shown with an inverted color. The
        /// plain color is still recorded in LastColors and LastSpawns.
        /// </summary>
        private static void SpawnInverted(Int32 difficulty, Int32 count)
        {
            for (Int32 i = 0; i < count; i++)
            {
                ElementPosition position = GetNextPosition(LastPositions);
                ElementColor color = GetNextColor(LastColors, position);
                Single speed = LevelStrategyService.GetNextSpeed(difficulty, spawnCount);
                Vector3 from = GetFrom(position);
                Vector3 to = GetTo(position);

                if (i == (count - 1))
                {
                    // LastColors does not hold the current color yet, so with a count of 2 it
                    // holds only the first element's color. Example: if the first is Yellow and
                    // the current one is Blue, Yellow is excluded and Pink is not, so a roll of 51
                    // to 99 gives InvertedPink and any other roll gives InvertedYellow.
                    ElementColor invertedColor = GetInvertedColor(color, LastColors);

                    LevelElementInitializerService.InitializeAt(from, to, invertedColor, speed);
                }
                else
                {
                    LevelElementInitializerService.InitializeAt(from, to, color, speed);
                }

                LastPositions.Add(position);
                LastColors.Add(color);

                LastSpawns[position] = color;
            }
        }

        #endregion

        #region GetNextColor

        /// <summary>
        /// Random.Range with int bounds excludes the upper bound, so it draws 1, 2 or 3 and never
        /// the zero default; the loop ends at the first accepted draw. Colors used earlier in the
        /// wave are always rejected. The lane's previous color is rejected only until the shared
        /// counter reaches 50, and then it is accepted. Both kinds of rejection advance the same
        /// counter, and reaching 100 throws.
        /// </summary>
        private static ElementColor GetNextColor(IEnumerable<ElementColor> exclusions, ElementPosition position)
        {
            Int32 iteration = 0;
            ElementColor result = default(ElementColor);
            ElementColor[] exclusionsArray = exclusions.ToArray();

            while (result == default(ElementColor))
            {
                if (iteration == MaxIterations)
                {
                    throw new Exception("LevelElementSeedService -> GetNextColor -> No luck!");
                }

                ElementColor color = (ElementColor)UnityEngine.Random.Range(1, 4);

                if (exclusionsArray.Contains(color))
                {
                    iteration++;

                    continue;
                }

                if (LastSpawns.ContainsKey(position) && (LastSpawns[position] == color))
                {
                    iteration++;

                    if (iteration < (MaxIterations / 2))
                    {
                        continue;
                    }
                }

                result = color;
            }

            return result;
        }

        private static ElementColor GetInvertedColor(ElementColor color, IEnumerable<ElementColor> exclusions)
        {
            ElementColor[] exclusionsArray = exclusions.ToArray();

            switch (color)
            {
                // Each case normally returns the inverted form of one fixed other color. The
                // alternative inverted color is chosen only when the default's plain color is
                // already in the wave, the alternative's plain color is not, and a 0 to 99 roll
                // exceeds 50, which is 49 of 100 outcomes.
                case ElementColor.Blue: return (exclusionsArray.Contains(ElementColor.Yellow) && (!exclusionsArray.Contains(ElementColor.Pink)) && (UnityEngine.Random.Range(0, MaxIterations) > (MaxIterations / 2))) ? ElementColor.InvertedPink : ElementColor.InvertedYellow;
                case ElementColor.Pink: return (exclusionsArray.Contains(ElementColor.Yellow) && (!exclusionsArray.Contains(ElementColor.Blue)) && (UnityEngine.Random.Range(0, MaxIterations) > (MaxIterations / 2))) ? ElementColor.InvertedBlue : ElementColor.InvertedYellow;
                case ElementColor.Yellow: return (exclusionsArray.Contains(ElementColor.Pink) && (!exclusionsArray.Contains(ElementColor.Blue)) && (UnityEngine.Random.Range(0, MaxIterations) > (MaxIterations / 2))) ? ElementColor.InvertedBlue : ElementColor.InvertedPink;
            }

            // Reached only for a color outside the three handled cases.
            return ElementColor.Undefined;
        }

        #endregion

        #region GetNextPosition

        /// <summary>
        /// Works like GetNextColor but has no cross-wave rule. It draws 1 to 3 until it gets a lane
        /// not used in this wave, and after 100 rejections it throws with the excluded lanes listed
        /// in the message.
        /// </summary>
        private static ElementPosition GetNextPosition(IEnumerable<ElementPosition> exclusions)
        {
            Int32 iteration = 0;
            ElementPosition result = default(ElementPosition);
            ElementPosition[] exclusionsArray = exclusions.ToArray();

            while (result == default(ElementPosition))
            {
                if (iteration == MaxIterations)
                {
                    String list = String.Join(",", exclusionsArray.Select(o => o.ToString()).ToArray());

                    throw new Exception("LevelElementSeedService -> GetNextPosition -> No luck: " + list);
                }

                ElementPosition position = (ElementPosition)UnityEngine.Random.Range(1, 4);

                if (exclusionsArray.Contains(position))
                {
                    iteration++;

                    continue;
                }

                result = position;
            }

            return result;
        }

        #endregion

        #region GetPositions

        /// <summary>
        /// Start point at the top of the lane. GetTo gives the matching bottom point, so each
        /// element moves from top to bottom within one lane. Any other value throws.
        /// </summary>
        private static Vector3 GetFrom(ElementPosition position)
        {
            switch (position)
            {
                case ElementPosition.Left: return Constants.LevelFixedPositions.TopLeft;
                case ElementPosition.Center: return Constants.LevelFixedPositions.TopCenter;
                case ElementPosition.Right: return Constants.LevelFixedPositions.TopRight;
            }

            throw new InvalidEnumArgumentException("ElementPosition");
        }

        private static Vector3 GetTo(ElementPosition position)
        {
            switch (position)
            {
                case ElementPosition.Left: return Constants.LevelFixedPositions.BottomLeft;
                case ElementPosition.Center: return Constants.LevelFixedPositions.BottomCenter;
                case ElementPosition.Right: return Constants.LevelFixedPositions.BottomRight;
            }

            throw new InvalidEnumArgumentException("ElementPosition");
        }

        #endregion
    }
}
