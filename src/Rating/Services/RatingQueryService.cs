/*
 * Finds the active scene objects tagged as interface elements, looks up each one's component of
 * the requested type, and reports whether any such component exists. The rating state processors
 * call IsExists with AppearComponent or DisappearComponent and hold their state until none is
 * found.
 */
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

using Assets.Scripts.Common.Constants;

namespace Assets.Scripts.Rating.Services
{
    public static class RatingQueryService
    {
        public static IList<GameObject> GetAll()
        {
            var result = new List<GameObject>();

            result.AddRange(GameObject.FindGameObjectsWithTag(Tags.InterfaceElement));

            return result.ToArray();
        }

        public static IEnumerable<T> GetAll<T>() where T : class
        {
            var list = GetAll();
            var result = list.Select(o => o.GetComponent<T>()).Where(o => o != null).ToArray();

            return result;
        }

        public static bool IsExists<T>() where T : class
        {
            var gameObjects = GetAll<T>();
            var result = gameObjects.Any(o => o != null);

            return result;
        }
    }
}
