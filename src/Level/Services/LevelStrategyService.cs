/*
 * Turns the difficulty and the number of waves spawned so far into the parameters LevelSeedService
 * uses: the delay before the next wave, the element count, whether a wave is inverted, and the
 * element speed. Higher difficulty shortens delays, brings multi-element and inverted waves in
 * earlier, and raises speed.
 */
using System;
using UnityEngine;

namespace Assets.Scripts.Level.Services
{
    public static class LevelStrategyService
    {
        #region NextCount

        private const Single NextCountDifficultyModifier = 2f;
        private const Single NextCountDoubleStep = 10f;
        private const Single NextCountDoubleChance = 25f;
        private const Single NextCountTripleStep = 15f;
        private const Single NextCountTripleChance = 80f;

        #endregion

        #region NextSpawn

        private const Single NextSpawnInitial = 1f;
        private const Single NextSpawnBase = 4f;
        private const Single NextSpawnMin = 1.5f;
        private const Single NextSpawnModifier = 25f;

        #endregion

        #region NextSpeed

        private const Single NextSpeedBase = 2.5f;
        private const Single NextSpeedDifficultyModifier = 0.25f;
        private const Single NextSpeedSpawnModifier = 0.01f;

        #endregion

        #region NextInverted

        private const Single NextInvertedModifier = 2f;
        private const Single NextInvertedStep = 15f;
        private const Single NextInvertedChance = 60f;

        #endregion

        #region NextSpawn

        /// <summary>
        /// Zero waves yields the initial value of 1. Otherwise the delay is 4 minus (difficulty -
        /// 1) minus (spawnCount - 1) / 25, floored at 1.5. For example, difficulty 1 at spawnCount
        /// 26 gives 3, and difficulty 4 gives 1, which is clamped to 1.5.
        /// </summary>
        public static Single GetNextSpawn(Int32 difficulty, Int32 spawnCount)
        {
            if (spawnCount == 0)
            {
                return NextSpawnInitial;
            }

            Single difficultyModifier = (difficulty - 1);
            Single spawnModifier = (spawnCount - 1);
            Single value = NextSpawnBase - difficultyModifier - (spawnModifier / NextSpawnModifier);

            if (value < NextSpawnMin)
            {
                value = NextSpawnMin;
            }

            return value;
        }

        #endregion

        #region NextCount

        /// <summary>
        /// Random.Range(0, 100) yields 0 to 99, so the double roll succeeds on 74 of 100 values and
        /// the triple roll on 19. Both thresholds drop by 2 per difficulty level: at difficulty 1,
        /// waves stay single below spawnCount 10 and cannot reach three below 15. The rolls are
        /// independent, so a failed double roll followed by a successful triple roll gives 2.
        /// </summary>
        public static Int32 GetNextCount(Int32 difficulty, Int32 spawnCount)
        {
            Int32 result = 1;

            if (spawnCount < (NextCountDoubleStep - ((difficulty - 1) * NextCountDifficultyModifier)))
            {
                return result;
            }

            if (UnityEngine.Random.Range(0, 100) > NextCountDoubleChance)
            {
                result++;
            }

            if (spawnCount < (NextCountTripleStep - ((difficulty - 1) * NextCountDifficultyModifier)))
            {
                return result;
            }

            if (UnityEngine.Random.Range(0, 100) > NextCountTripleChance)
            {
                result++;
            }

            return result;
        }

        #endregion

        #region NextSpeed

        /// <summary>
        /// Speed grows linearly: difficulty 2 at spawnCount 20 gives 2.5 + 0.25 + 0.2 = 2.95.
        /// </summary>
        public static Single GetNextSpeed(Int32 difficulty, Int32 spawnCount)
        {
            Single result = NextSpeedBase + (NextSpeedDifficultyModifier * (difficulty - 1)) + (spawnCount * NextSpeedSpawnModifier);

            return result;
        }

        #endregion

        #region GetNextInverted

        /// <summary>
        /// Only waves of two can be inverted, starting at spawnCount 15 - 2 * (difficulty - 1).
        /// Past that point, a roll above 60 succeeds on 39 of 100 values.
        /// </summary>
        public static Boolean GetNextInverted(Int32 difficulty, Int32 spawnCount, Int32 count)
        {
            if ((count == 1) || (count == 3))
            {
                return false;
            }

            if (spawnCount < (NextInvertedStep - ((difficulty - 1) * NextInvertedModifier)))
            {
                return false;
            }

            Boolean result = (UnityEngine.Random.Range(0, 100) > NextInvertedChance);

            return result;
        }

        #endregion
    }
}
