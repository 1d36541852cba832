/*
 * Holds spawn settings for the tutorial elements, each computed from the screen centre at the
 * moment the property is read. There are two layouts: a two-collider row with one swapper centred
 * below it, and a three-collider row with two swappers. Colliders sit on the centre row, swappers
 * 2.5 units below, and Play lowest. Pink and yellow colliders use a delay of 0.2, while blue
 * colliders and swappers use 0.4. Swappers and Play carry no Name, and Play sets no Delay.
 */
using Assets.Scripts.Common.Models;
using Assets.Scripts.Common.Services;
using UnityEngine;

namespace Assets.Scripts.Tutorial.Constants
{
    public static class TutorialConfiguration
    {
        /// <summary>
        /// Each getter builds a new configuration on every read, so a change of screen centre is
        /// picked up by the next read.
        /// </summary>
        public static InitializationConfiguration PinkOfTwo
        {
            get
            {
                Vector3 center = ScreenService.GetCenter();

                // The two colliders are 2.5 units apart and centred, at x offsets −1.25 and +1.25.
                InitializationConfiguration configuration = new InitializationConfiguration
                {
                    Position = new Vector3(center.x - 1.25f, center.y),
                    Delay = 0.2f,
                    Prefab = TutorialPrefabs.ColliderPink,
                    Name = "PinkOfTwo"
                };

                return configuration;
            }
        }

        public static InitializationConfiguration BlueOfTwo
        {
            get
            {
                Vector3 center = ScreenService.GetCenter();

                InitializationConfiguration configuration = new InitializationConfiguration
                {
                    Position = new Vector3(center.x + 1.25f, center.y),
                    Delay = 0.4f,
                    Prefab = TutorialPrefabs.ColliderBlue,
                    Name = "BlueOfTwo"
                };

                return configuration;
            }
        }

        public static InitializationConfiguration SwapperOfTwo
        {
            get
            {
                Vector3 center = ScreenService.GetCenter();

                // The single swapper sits directly below the midpoint of the two colliders.
                InitializationConfiguration configuration = new InitializationConfiguration
                {
                    Position = new Vector3(center.x, center.y - 2.5f),
                    Delay = 0.4f,
                    Prefab = TutorialPrefabs.SwapperCenter
                };

                return configuration;
            }
        }

        public static InitializationConfiguration PinkOfThree
        {
            get
            {
                Vector3 center = ScreenService.GetCenter();

                // The three colliders are spaced 2.5 units apart, at x offsets −2.5, 0 and +2.5.
                InitializationConfiguration configuration = new InitializationConfiguration
                {
                    Position = new Vector3(center.x - 2.5f, center.y),
                    Delay = 0.2f,
                    Prefab = TutorialPrefabs.ColliderPink,
                    Name = "PinkOfThree"
                };

                return configuration;
            }
        }

        public static InitializationConfiguration BlueOfThree
        {
            get
            {
                Vector3 center = ScreenService.GetCenter();

                InitializationConfiguration configuration = new InitializationConfiguration
                {
                    Position = new Vector3(center.x, center.y),
                    Delay = 0.4f,
                    Prefab = TutorialPrefabs.ColliderBlue,
                    Name = "BlueOfThree"
                };

                return configuration;
            }
        }

        public static InitializationConfiguration YellowOfThree
        {
            get
            {
                Vector3 center = ScreenService.GetCenter();

                InitializationConfiguration configuration = new InitializationConfiguration
                {
                    Position = new Vector3(center.x + 2.5f, center.y),
                    Delay = 0.2f,
                    Prefab = TutorialPrefabs.ColliderYellow,
                    Name = "YellowOfThree"
                };

                return configuration;
            }
        }

        public static InitializationConfiguration LeftSwapperOfThree
        {
            get
            {
                Vector3 center = ScreenService.GetCenter();

                // An x offset of −1.25 is midway between PinkOfThree (−2.5) and BlueOfThree (0),
                // so this swapper sits under that pair.
                InitializationConfiguration configuration = new InitializationConfiguration
                {
                    Position = new Vector3(center.x - 1.25f, center.y - 2.5f),
                    Delay = 0.4f,
                    Prefab = TutorialPrefabs.SwapperLeft
                };

                return configuration;
            }
        }

        public static InitializationConfiguration RightSwapperOfThree
        {
            get
            {
                Vector3 center = ScreenService.GetCenter();

                // An x offset of +1.25 is midway between BlueOfThree (0) and YellowOfThree (+2.5).
                InitializationConfiguration configuration = new InitializationConfiguration
                {
                    Position = new Vector3(center.x + 1.25f, center.y - 2.5f),
                    Delay = 0.4f,
                    Prefab = TutorialPrefabs.SwapperRight
                };

                return configuration;
            }
        }

        public static InitializationConfiguration Play
        {
            get
            {
                Vector3 center = ScreenService.GetCenter();

                // At 4.5 units below centre, Play sits beneath the swapper row, which is 2.5
                // below. Delay and Name are left at their defaults.
                InitializationConfiguration configuration = new InitializationConfiguration
                {
                    Position = new Vector3(center.x, center.y - 4.5f),
                    Prefab = TutorialPrefabs.Play
                };

                return configuration;
            }
        }
    }
}
