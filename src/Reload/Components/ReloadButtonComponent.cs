/*
 * Handles touches on a reload-screen button. Touch start attaches a ShrinkComponent unless one is
 * already there. Touch end stores a difficulty for the chosen action and loads the level scene. A
 * button whose Action is Undefined does nothing on touch end.
 */
using Assets.Scripts.Common.Components;
using Assets.Scripts.Common.Constants;
using Assets.Scripts.Level.Services;
using Assets.Scripts.Reload.Enumerations;

using UnityEngine;
using UnityEngine.SceneManagement;

namespace Assets.Scripts.Reload.Components
{
    public class ReloadButtonComponent : AbstractButtonComponent
    {
        public ReloadAction Action;

        /// <summary>
        /// Starts the on touch start.
        /// </summary>
        protected override void HandleOnTouchStart()
        {
            // Add Shrink Component:
            if (this.gameObject.GetComponent<ShrinkComponent>() == null)
            {
                // The check above keeps repeated touch starts from stacking several
                // ShrinkComponents on one object.
                this.gameObject.AddComponent<ShrinkComponent>();
            }
        }

        /// <summary>
        /// Starts the on touch end.
        /// </summary>
        protected override void HandleOnTouchEnd()
        {
            // Change to LevelScene:
            if (this.Action != ReloadAction.Undefined)
            {
                // Difficulty01 to Difficulty04 map to the values 1 to 4. Any other non-Undefined
                // action skips the switch and loads the level scene without setting a difficulty.
                switch (this.Action)
                {
                    case ReloadAction.Difficulty01:
                        LevelStatsService.SetDifficulty(1);
                        break;
                    case ReloadAction.Difficulty02:
                        LevelStatsService.SetDifficulty(2);
                        break;
                    case ReloadAction.Difficulty03:
                        LevelStatsService.SetDifficulty(3);
                        break;
                    case ReloadAction.Difficulty04:
                        LevelStatsService.SetDifficulty(4);
                        break;
                }

                SceneManager.LoadScene(Scenes.LevelScene);
            }
        }
    }
}
