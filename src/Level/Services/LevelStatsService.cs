/*
 * Holds the level's counters for difficulty, score, swaps and spawns as static fields shared by
 * every caller.
 */
using System;

namespace Assets.Scripts.Level.Services
{
    public static class LevelStatsService
    {
        private const Int32 IncrementValue = 1;
        private const Int32 DecrementValue = 3;

        /// <summary>
        /// Starts at 1 and is not touched by Reset, so a value set through SetDifficulty carries
        /// over into later levels.
        /// </summary>
        private static Int32 currentDifficulty = 1;
        private static Int32 currentScore = 0;
        private static Int32 currentSwaps = 0;
        private static Int32 currentSpawns = 0;

        #region Reset

        public static void Reset()
        {
            currentScore = 0;
            currentSwaps = 0;
            currentSpawns = 0;
        }

        #endregion

        #region Setters

        public static void SetDifficulty(Int32 value)
        {
            currentDifficulty = value;
        }

        #endregion

        #region Increment

        public static void IncrementScore()
        {
            currentScore++;
        }

        /// <summary>
        /// Takes 3 points and clamps at zero; for example, a score of 2 becomes -1 and then 0.
        /// </summary>
        public static void DecrementScore()
        {
            currentScore -= DecrementValue;

            if (currentScore < 0)
            {
                currentScore = 0;
            }
        }

        public static void IncrementSwaps()
        {
            currentSwaps++;
        }

        /// <summary>
        /// Called by LevelSeedService once per wave, not once per element.
        /// </summary>
        public static void IncrementSpawns()
        {
            currentSpawns++;
        }

        #endregion

        #region Getters

        public static Int32 GetDifficulty()
        {
            return currentDifficulty;
        }

        public static Int32 GetScore()
        {
            return currentScore;
        }

        public static Int32 GetSwaps()
        {
            return currentSwaps;
        }

        public static Int32 GetSpawns()
        {
            return currentSpawns;
        }

        #endregion
    }
}
