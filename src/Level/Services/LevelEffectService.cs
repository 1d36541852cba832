/*
 * Creates the visual track left by a matched element. It spawns three small full circles in the
 * element's colour along a diagonal around the hit point and sets each to move four units down at
 * twice the element's speed.
 */
using Assets.Scripts.Common.Components;
using Assets.Scripts.Common.Enumerations;
using UnityEngine;

namespace Assets.Scripts.Level.Services
{
    public static class LevelEffectService
    {
        /// <summary>
        /// Number of track pieces spawned per match.
        /// </summary>
        const int Count = 3;

        public static void SpawnTrack(Vector3 position, ElementColor color, float speed)
        {
            for (var i = 0; i < Count; i++)
            {
                var prefab = GetPrefab(color);
                var asset = Resources.Load(prefab, typeof(GameObject)) as GameObject;
                var element = GameObject.Instantiate(asset, new Vector3(0, 0, 0), Quaternion.identity);

                if (element == null)
                {
                    // Returning here also stops the pieces not yet spawned in this call.
                    return;
                }

                var move = element.AddComponent<MoveComponent>();

                // The offset is i * 0.4 - 0.4, giving -0.4, 0 and +0.4 on both axes, so the pieces
                // run diagonally through the hit point.
                var x = position.x + (i * 0.4f) - 0.4f;
                var y = position.y + (i * 0.4f) - 0.4f;

                move.From = new Vector3(x, y);
                // Each piece travels straight down by four units from its start point.
                move.To = new Vector3(x, y - 4);
                move.Speed = speed * 2f;
            }
        }

        /// <summary>
        /// Only the three plain colours have small prefabs; any other colour yields an empty path.
        /// </summary>
        private static string GetPrefab(ElementColor color)
        {
            switch (color)
            {
                case ElementColor.Blue:
                    return Constants.LevelElementPrefabs.CircleFullBlueSmall;
                case ElementColor.Pink:
                    return Constants.LevelElementPrefabs.CircleFullPinkSmall;
                case ElementColor.Yellow:
                    return Constants.LevelElementPrefabs.CircleFullYellowSmall;
            }

            return string.Empty;
        }
    }
}
