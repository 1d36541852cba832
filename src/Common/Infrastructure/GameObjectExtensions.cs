/*
 * Query helpers over sets of game objects that skip null entries. GetAll collects each object's
 * first component of type T into an array, so the result is a snapshot. IsExists reports whether
 * any object carries T. An empty set gives an empty array, false from IsExists and true from
 * IsNotExists.
 */
namespace Assets.Scripts.Common.Infrastructure
{
    using System.Collections.Generic;
    using System.Linq;
    using UnityEngine;

    public static class GameObjectExtensions
    {
        public static IEnumerable<T> GetAll<T>(this IEnumerable<GameObject> objects)
        {
            var returned = objects.Where(o => o != null).Select(o => o.GetComponent<T>()).Where(o => o != null).ToArray();

            return returned;
        }

        public static bool IsExists<T>(this IEnumerable<GameObject> objects) where T : MonoBehaviour
        {
            var returned = objects.Where(o => o != null).Any(o => o.GetComponent<T>() != null);
            return returned;
        }

        public static bool IsNotExists<T>(this IEnumerable<GameObject> objects) where T : MonoBehaviour
        {
            var returned = !objects.IsExists<T>();
            return returned;
        }
    }
}
