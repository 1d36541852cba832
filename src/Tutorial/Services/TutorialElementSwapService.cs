/*
 * Starts animated swaps of tutorial collider elements. Swap dispatches on the requested position:
 * Center and Left both exchange the two leftmost colliders, while Right exchanges the second and
 * third. Each helper queries every tutorial element component, keeps only colliders and sorts them
 * by x. It then adds a MoveComponent to each element of the chosen pair, with the element's own
 * position as From and its partner's as To. The movement itself is left to MoveComponent at
 * ElementSwapSpeed.
 */
using Assets.Scripts.Common.Components;
using Assets.Scripts.Level.Enumerations;
using Assets.Scripts.Tutorial.Components;
using Assets.Scripts.Tutorial.Constants;
using System.Linq;
using UnityEngine;

namespace Assets.Scripts.Tutorial.Services
{
    public static class TutorialElementSwapService
    {
        /// <summary>
        /// Readonly and initialized to true, so the guard in Swap passes on every call.
        /// </summary>
        private static readonly bool isSwapAllowed = true;

        /// <summary>
        /// Assigned to both MoveComponents of every swap, so the two elements cover the same
        /// distance at one speed.
        /// </summary>
        public const float ElementSwapSpeed = 10.0f;

        /// <summary>
        /// Three separate ifs rather than else-if, but the positions are exclusive, so at most one
        /// helper runs; Undefined runs none.
        /// </summary>
        public static void Swap(ElementPosition position)
        {
            if (!isSwapAllowed)
            {
                return;
            }

            if (position == ElementPosition.Center)
            {
                SwapTwo();
            }

            if (position == ElementPosition.Left)
            {
                SwapLeft();
            }

            if (position == ElementPosition.Right)
            {
                SwapRight();
            }
        }

        private static void SwapTwo()
        {
            // The Collider filter drops swappers and other element types, and sorting by x makes
            // index 0 the leftmost. Fewer than two colliders makes the indexing below throw
            // IndexOutOfRangeException.
            var elements = TutorialElementQueryService.GetAll<TutorialElementComponent>().Where(o => o.Type == Common.Enumerations.ElementType.Collider).OrderBy(o => o.transform.position.x).ToArray();

            var first = elements[0];
            var second = elements[1];

            // Each element gets its partner's current position as target: for colliders at x = -1
            // and x = 1, the first gets To at x = 1 and the second gets To at x = -1.
            var firstMove = first.gameObject.AddComponent<MoveComponent>();
            firstMove.From = first.transform.position;
            firstMove.To = second.transform.position;
            firstMove.Speed = ElementSwapSpeed;

            var secondMove = second.gameObject.AddComponent<MoveComponent>();
            secondMove.From = second.transform.position;
            secondMove.To = first.transform.position;
            secondMove.Speed = ElementSwapSpeed;
        }

        /// <summary>
        /// Picks indices 0 and 1, the same pair as SwapTwo; with colliders at x = -2, 0, 2, it
        /// exchanges the ones at -2 and 0.
        /// </summary>
        private static void SwapLeft()
        {
            var elements = TutorialElementQueryService.GetAll<TutorialElementComponent>().Where(o => o.Type == Common.Enumerations.ElementType.Collider).OrderBy(o => o.transform.position.x).ToArray();

            var first = elements[0];
            var second = elements[1];

            var firstMove = first.gameObject.AddComponent<MoveComponent>();
            firstMove.From = first.transform.position;
            firstMove.To = second.transform.position;
            firstMove.Speed = ElementSwapSpeed;

            var secondMove = second.gameObject.AddComponent<MoveComponent>();
            secondMove.From = second.transform.position;
            secondMove.To = first.transform.position;
            secondMove.Speed = ElementSwapSpeed;
        }

        /// <summary>
        /// Picks indices 1 and 2, the middle and rightmost; with colliders at x = -2, 0, 2, it
        /// exchanges the ones at 0 and 2. It needs at least three colliders.
        /// </summary>
        private static void SwapRight()
        {
            var elements = TutorialElementQueryService.GetAll<TutorialElementComponent>().Where(o => o.Type == Common.Enumerations.ElementType.Collider).OrderBy(o => o.transform.position.x).ToArray();

            var first = elements[1];
            var second = elements[2];

            var firstMove = first.gameObject.AddComponent<MoveComponent>();
            firstMove.From = first.transform.position;
            firstMove.To = second.transform.position;
            firstMove.Speed = ElementSwapSpeed;

            var secondMove = second.gameObject.AddComponent<MoveComponent>();
            secondMove.From = second.transform.position;
            secondMove.To = first.transform.position;
            secondMove.Speed = ElementSwapSpeed;
        }
    }
}
