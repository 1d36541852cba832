/*
 * Drives one level as a state machine: each registered handler receives the current state and
 * returns the next one. Undefined sets up the level, and Idle watches for a collision and for
 * moving elements. Swap waits for movement to end. The two Finalize states wait for the shake and
 * then the disappear effect to finish, after which Done loads the result scene.
 */
using Assets.Scripts.Common.Components;
using Assets.Scripts.Common.Constants;
using Assets.Scripts.Common.Infrastructure;
using Assets.Scripts.Common.Services;
using Assets.Scripts.Level.Components;
using Assets.Scripts.Level.Enumerations;
using UnityEngine.SceneManagement;

namespace Assets.Scripts.Level.Services
{
    public sealed class LevelStateService : AbstractStateService<LevelState>
    {
        public LevelStateService()
        {
            Register(LevelState.Undefined, ProcessUndefined);
            Register(LevelState.Idle, ProcessIdle);
            Register(LevelState.Swap, ProcessSwap);
            Register(LevelState.Finalize01, ProcessFinalize01);
            Register(LevelState.Finalize02, ProcessFinalize02);
            Register(LevelState.Done, ProcessDone);
        }

        #region Actions

        /// <summary>
        /// Resets the seed, stats and collision services before any play, so the spawn timer and
        /// score start fresh for the new level.
        /// </summary>
        private LevelState ProcessUndefined(LevelState state)
        {
            GoogleAnalyticsService.Instance().LogScreen("Level");
            GameSessionService.NewLevel();

            LevelSeedService.Reset();
            LevelStatsService.Reset();
            LevelElementCollisionService.Reset();

            return LevelState.Idle;
        }

        private LevelState ProcessIdle(LevelState state)
        {
            // A collision ends the level. Points are credited from the current difficulty and
            // score before spawning stops and the shake begins.
            if (LevelElementCollisionService.IsCollision())
            {
                GameStatisticService.AddPoints(LevelStatsService.GetDifficulty(), LevelStatsService.GetScore());

                LevelSeedService.StopSpawn();
                LevelElementFinalizeService.Shake();

                return LevelState.Finalize01;
            }

            // Swapping is allowed only while no collider carries a MoveComponent. Any moving
            // element sends the machine to Swap until it stops.
            if (LevelElementQueryService.GetColliders().IsNotExists<MoveComponent>())
            {
                LevelElementSwapService.AllowSwap();

                return state;
            }

            return LevelState.Swap;
        }

        private LevelState ProcessSwap(LevelState state)
        {
            if (LevelElementQueryService.GetColliders().IsExists<MoveComponent>())
            {
                return state;
            }

            return LevelState.Idle;
        }

        private LevelState ProcessFinalize01(LevelState state)
        {
            // Waits until every ShakeComponent is gone before starting the disappear effect, so
            // the two effects do not overlap.
            if (LevelElementQueryService.GetAll().IsExists<ShakeComponent>())
            {
                return state;
            }

            LevelElementFinalizeService.Disappear();

            return LevelState.Finalize02;
        }

        private LevelState ProcessFinalize02(LevelState state)
        {
            if (LevelElementQueryService.GetAll().IsExists<DisappearComponent>())
            {
                return state;
            }

            return LevelState.Done;
        }

        private LevelState ProcessDone(LevelState state)
        {
            SceneManager.LoadScene(Scenes.ResultScene);

            return LevelState.Done;
        }

        #endregion
    }
}
