/*
 * Ends a level visually for every tagged level element. Shake stops movement and adds a shake
 * effect. Disappear adds a disappear effect with a random delay, so the elements vanish at
 * different times.
 */
using Assets.Scripts.Common.Components;
using Assets.Scripts.Common.Extensions;
using System.Linq;
using UnityEngine;

namespace Assets.Scripts.Level.Services
{
    public static class LevelElementFinalizeService
    {
        public static void Shake()
        {
            // ToArray takes a snapshot, so both loops visit the same set of elements.
            var elements = LevelElementQueryService.GetAll().ToArray();

            // All movement is removed before any shake is added, so no element is still moving
            // when another starts shaking.
            foreach (var element in elements)
            {
                element.RemoveComponent<MoveComponent>();
            }

            foreach (var element in elements)
            {
                element.AddComponent<ShakeComponent>();
            }
        }

        public static void Disappear()
        {
            var elements = LevelElementQueryService.GetAll().ToArray();

            foreach (var element in elements)
            {
                var disappear = element.AddComponent<DisappearComponent>();
                // Delay is drawn from 0.1 to 0.5, spreading out the moment each element vanishes.
                disappear.Delay = Random.Range(0.1f, 0.5f);
            }
        }
    }
}
