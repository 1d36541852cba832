/*
 * Supplies the position, the prefab and, for the center buttons, the delay of each menu button.
 * Every property builds a new InitializationConfiguration on each read, so positions follow the
 * current ScreenService corner and center values. The enabled and disabled variants of each toggle
 * share one position, so showing one and hiding the other swaps them in place.
 */
using Assets.Scripts.Common.Models;
using Assets.Scripts.Common.Services;
using UnityEngine;

namespace Assets.Scripts.Menu.Constants
{
    public class MenuButtonConfiguration
    {
        #region Sound

        /// <summary>
        /// Placed one unit right of and one unit above the bottom-left corner. The two-argument
        /// Vector3 constructor leaves z at 0.
        /// </summary>
        public static InitializationConfiguration SoundEnabled
        {
            get
            {
                Vector3 leftBottom = ScreenService.GetLeftBottom();

                InitializationConfiguration result = new InitializationConfiguration
                {
                    Position = new Vector3(leftBottom.x + 1f, leftBottom.y + 1f),
                    Prefab = MenuButtonPrefabs.SoundEnabled
                };

                return result;
            }
        }

        /// <summary>
        /// Same spot as SoundEnabled, so the two variants can replace each other.
        /// </summary>
        public static InitializationConfiguration SoundDisabled
        {
            get
            {
                Vector3 leftBottom = ScreenService.GetLeftBottom();

                InitializationConfiguration result = new InitializationConfiguration
                {
                    Position = new Vector3(leftBottom.x + 1f, leftBottom.y + 1f),
                    Prefab = MenuButtonPrefabs.SoundDisabled
                };

                return result;
            }
        }

        #endregion

        #region Music

        /// <summary>
        /// Same column as the sound buttons, 1.75 units above them.
        /// </summary>
        public static InitializationConfiguration MusicEnabled
        {
            get
            {
                Vector3 leftBottom = ScreenService.GetLeftBottom();

                InitializationConfiguration result = new InitializationConfiguration
                {
                    Position = new Vector3(leftBottom.x + 1f, leftBottom.y + 2.75f),
                    Prefab = MenuButtonPrefabs.MusicEnabled
                };

                return result;
            }
        }

        public static InitializationConfiguration MusicDisabled
        {
            get
            {
                Vector3 leftBottom = ScreenService.GetLeftBottom();

                InitializationConfiguration result = new InitializationConfiguration
                {
                    Position = new Vector3(leftBottom.x + 1f, leftBottom.y + 2.75f),
                    Prefab = MenuButtonPrefabs.MusicDisabled
                };

                return result;
            }
        }

        #endregion

        #region Play

        /// <summary>
        /// The three center buttons get increasing delays of 0.2, 0.3 and 0.4.
        /// </summary>
        public static InitializationConfiguration Play
        {
            get
            {
                Vector3 center = ScreenService.GetCenter();

                InitializationConfiguration result = new InitializationConfiguration
                {
                    Position = new Vector3(center.x, center.y + 1.25f),
                    Delay = 0.2f,
                    Prefab = MenuButtonPrefabs.Play
                };

                return result;
            }
        }

        /// <summary>
        /// Mirrors Leaderboards at 1.5 left of center instead of 1.5 right. Both sit 1.5 below
        /// center, which is 2.75 below Play.
        /// </summary>
        public static InitializationConfiguration Achievements
        {
            get
            {
                Vector3 center = ScreenService.GetCenter();

                InitializationConfiguration result = new InitializationConfiguration
                {
                    Position = new Vector3(center.x - 1.5f, center.y - 1.5f),
                    Delay = 0.3f,
                    Prefab = MenuButtonPrefabs.Achievements
                };

                return result;
            }
        }

        public static InitializationConfiguration Leaderboards
        {
            get
            {
                Vector3 center = ScreenService.GetCenter();

                InitializationConfiguration result = new InitializationConfiguration
                {
                    Position = new Vector3(center.x + 1.5f, center.y - 1.5f),
                    Delay = 0.4f,
                    Prefab = MenuButtonPrefabs.Leaderboards
                };

                return result;
            }
        }

        #endregion
    }
}
