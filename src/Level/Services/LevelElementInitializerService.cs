/*
 * Spawns a level element from the prefab that matches its colour and gives it a MoveComponent from
 * a start point to an end point at a given speed. Plain colours map to empty circles and inverted
 * colours map to crosses. Every element is instantiated at the origin; the move component's From
 * point sets where its movement starts.
 */
using Assets.Scripts.Common.Components;
using Assets.Scripts.Common.Enumerations;
using UnityEngine;

namespace Assets.Scripts.Level.Services
{
    public class LevelElementInitializerService
    {
        public LevelElementInitializerService()
        {
        }

        /// <summary>
        /// Static, so no instance of this class is needed to spawn an element.
        /// </summary>
        public static void InitializeAt(Vector3 from, Vector3 to, ElementColor color, float speed)
        {
            var prefab = GetPrefab(color);
            var asset = Resources.Load(prefab, typeof(GameObject)) as GameObject;
            var element = GameObject.Instantiate(asset, new Vector3(0, 0, 0), Quaternion.identity);

            if (element == null)
            {
                return;
            }

            var move = element.AddComponent<MoveComponent>();
            move.From = from;
            move.To = to;
            move.Speed = speed;
        }

        /// <summary>
        /// All six colours map to a prefab; any other value yields an empty path.
        /// </summary>
        private static string GetPrefab(ElementColor color)
        {
            switch (color)
            {
                case ElementColor.Blue:
                    return Constants.LevelElementPrefabs.CircleEmptyBlue;
                case ElementColor.Pink:
                    return Constants.LevelElementPrefabs.CircleEmptyPink;
                case ElementColor.Yellow:
                    return Constants.LevelElementPrefabs.CircleEmptyYellow;
                case ElementColor.InvertedBlue:
                    return Constants.LevelElementPrefabs.CrossBlue;
                case ElementColor.InvertedPink:
                    return Constants.LevelElementPrefabs.CrossPink;
                case ElementColor.InvertedYellow:
                    return Constants.LevelElementPrefabs.CrossYellow;
            }

            return string.Empty;
        }
    }
}
