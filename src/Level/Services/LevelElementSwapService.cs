/*
 * Swaps the centre collider with its left or right neighbour by giving both elements a move
 * between the fixed collider positions. A static flag gates swaps, and each swap clears it, so
 * AllowSwap must be called again before the next swap. Each accepted swap counts one swap in the
 * stats service before it moves anything.
 */
using Assets.Scripts.Common.Components;
using Assets.Scripts.Common.Enumerations;
using Assets.Scripts.Level.Components;
using Assets.Scripts.Level.Constants;
using System.Linq;

namespace Assets.Scripts.Level.Services
{
    public static class LevelElementSwapService
    {
        /// <summary>
        /// Starts false, so swapping is off until AllowSwap is called.
        /// </summary>
        private static bool isSwapAllowed;

        public static void AllowSwap()
        {
            isSwapAllowed = true;
        }

        public static void DisallowSwap()
        {
            isSwapAllowed = false;
        }

        public static bool IsSwapAllowed()
        {
            return isSwapAllowed;
        }

        public static void SwapLeft()
        {
            if (!isSwapAllowed)
            {
                return;
            }

            // Clearing the flag first blocks further swaps while this one plays out.
            DisallowSwap();
            LevelStatsService.IncrementSwaps();
            // Sorting by x gives index 0 for the leftmost collider, 1 for the centre and 2 for the
            // rightmost. At least two colliders must exist here, or indexing throws.
            var colliders = LevelElementQueryService.GetAll<LevelElementComponent>()
                .Where(o=> o.Type == ElementType.Collider).OrderBy(o=> o.transform.position.x)
                .ToArray();

            var leftElement = colliders[0];
            var leftMove = leftElement.gameObject.AddComponent<MoveComponent>();

            // Moves start from the fixed lane positions, not from where the element currently
            // stands.
            leftMove.From = LevelFixedPositions.ColliderLeft;
            leftMove.To = LevelFixedPositions.ColliderCenter;
            leftMove.Speed = LevelConfiguration.ElementSwapSpeed;

            var centerElement = colliders[1];
            var centerMove = centerElement.gameObject.AddComponent<MoveComponent>();

            centerMove.From = LevelFixedPositions.ColliderCenter;
            centerMove.To = LevelFixedPositions.ColliderLeft;
            centerMove.Speed = LevelConfiguration.ElementSwapSpeed;
        }

        public static void SwapRight()
        {
            if (!isSwapAllowed)
            {
                return;
            }

            DisallowSwap();
            LevelStatsService.IncrementSwaps();
            var colliders = LevelElementQueryService.GetAll<LevelElementComponent>()
                .Where(o => o.Type == ElementType.Collider).OrderBy(o => o.transform.position.x)
                .ToArray();

            // Needs three colliders; index 2 is the rightmost lane.
            var rightElement = colliders[2];
            var rightMove = rightElement.gameObject.AddComponent<MoveComponent>();

            rightMove.From = LevelFixedPositions.ColliderRight;
            rightMove.To = LevelFixedPositions.ColliderCenter;
            rightMove.Speed = LevelConfiguration.ElementSwapSpeed;

            var centerElement = colliders[1];
            var centerMove = centerElement.gameObject.AddComponent<MoveComponent>();

            // The centre element goes to the right lane while the right element comes to the
            // centre, which exchanges the two.
            centerMove.From = LevelFixedPositions.ColliderCenter;
            centerMove.To = LevelFixedPositions.ColliderRight;
            centerMove.Speed = LevelConfiguration.ElementSwapSpeed;
        }
    }
}
