/*
 * Builds the placement for each rating dialog element. Each property takes a fresh
 * InitializationConfiguration from one of three anchor helpers and then sets its prefab. Cancel
 * buttons use the bottom-left anchor, accept buttons the bottom-right, and decorations the screen
 * center. Every element has a zero delay.
 */
using UnityEngine;

using Assets.Scripts.Common.Models;
using Assets.Scripts.Common.Services;

namespace Assets.Scripts.Rating.Constants
{
    public static class RatingConfiguration
    {
        public static InitializationConfiguration ButtonEnjoymentCancel
        {
            get
            {
                // GetLeft creates a new object on every call, so setting Prefab here cannot leak
                // into the result of another property.
                var result = GetLeft();
                result.Prefab = RatingPrefabs.ButtonEnjoymentCancel;

                return result;
            }
        }

        public static InitializationConfiguration ButtonEnjoymentAccept
        {
            get
            {
                var result = GetRight();
                result.Prefab = RatingPrefabs.ButtonEnjoymentAccept;

                return result;
            }
        }

        public static InitializationConfiguration ButtonRatingCancel
        {
            get
            {
                var result = GetLeft();
                result.Prefab = RatingPrefabs.ButtonRatingCancel;

                return result;
            }
        }

        public static InitializationConfiguration ButtonRatingAccept
        {
            get
            {
                var result = GetRight();
                result.Prefab = RatingPrefabs.ButtonRatingAccept;

                return result;
            }
        }

        public static InitializationConfiguration ButtonFeedbackCancel
        {
            get
            {
                var result = GetLeft();
                result.Prefab = RatingPrefabs.ButtonFeedbackCancel;

                return result;
            }
        }

        public static InitializationConfiguration ButtonFeedbackAccept
        {
            get
            {
                var result = GetRight();
                result.Prefab = RatingPrefabs.ButtonFeedbackAccept;

                return result;
            }
        }

        public static InitializationConfiguration DecorationEnjoyment
        {
            get
            {
                var result = GetCenter();
                result.Prefab = RatingPrefabs.DecorationEnjoyment;

                return result;
            }
        }

        public static InitializationConfiguration DecorationFeedback
        {
            get
            {
                var result = GetCenter();
                result.Prefab = RatingPrefabs.DecorationFeedback;

                return result;
            }
        }

        public static InitializationConfiguration DecorationRating
        {
            get
            {
                var result = GetCenter();
                result.Prefab = RatingPrefabs.DecorationRating;

                return result;
            }
        }

        /// <summary>
        /// Anchors on the screen's bottom-left corner, shifted 2 units right and 4 up. A corner at
        /// (-5, -8) gives (-3, -4).
        /// </summary>
        private static InitializationConfiguration GetLeft()
        {
            var position = ScreenService.GetLeftBottom();
            // The two-argument Vector3 constructor leaves z at 0. Delay is zero for every rating
            // element, unlike the staggered reload buttons.
            var result = new InitializationConfiguration 
            { 
                Position = new Vector3(position.x + 2.0F, position.y + 4.0F), 
                Delay = 0.0F 
            };

            return result;
        }

        /// <summary>
        /// Mirrors GetLeft on the bottom-right corner: 2 units left and 4 up. A corner at (5, -8)
        /// gives (3, -4).
        /// </summary>
        private static InitializationConfiguration GetRight()
        {
            var position = ScreenService.GetRightBottom();
            var result = new InitializationConfiguration 
            { 
                Position = new Vector3(position.x - 2.0F, position.y + 4.0F), 
                Delay = 0.0F 
            };

            return result;
        }
        
        /// <summary>
        /// Keeps the center's x and raises y by 4, so a center at (0, 0) gives (0, 4). Because the
        /// center lies above the bottom edge, decorations sit higher than the button row.
        /// </summary>
        private static InitializationConfiguration GetCenter()
        {
            var position = ScreenService.GetCenter();
            var result = new InitializationConfiguration 
            { 
                Position = new Vector3(position.x, position.y + 4.0F), 
                Delay = 0.0F 
            };

            return result;
        }
    }
}
