/*
 * Finds level elements by their tag. It also keeps a static cache of collider-type elements, which
 * is rebuilt only when every cached object has been destroyed.
 */
using Assets.Scripts.Level.Components;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Assets.Scripts.Level.Services
{
    public class LevelElementQueryService
    {
        /// <summary>
        /// Shared cache of collider elements that lasts across calls.
        /// </summary>
        private static readonly List<GameObject> Colliders = new List<GameObject>();

        public static IEnumerable<GameObject> GetColliders()
        {
            // Destroyed Unity objects compare equal to null, so this removes entries whose objects
            // no longer exist.
            Colliders.RemoveAll(o => o == null);
            if (Colliders.Count > 0)
            {
                // Returns the live cached list itself, not a copy.
                return Colliders;
            }

            var colliders = GetAll<LevelElementComponent>().Where(o => o.Type == Common.Enumerations.ElementType.Collider).Select(o => o.gameObject);
            Colliders.AddRange(colliders);

            return Colliders;
        }

        public static IEnumerable<GameObject> GetAll()
        {
            // FindGameObjectsWithTag returns only active objects carrying the tag.
            var objects = GameObject.FindGameObjectsWithTag(Constants.LevelTags.LevelElement);
            return objects;
        }

        public static IEnumerable<T> GetAll<T>()
            where T : class
        {
            var objects = GameObject.FindGameObjectsWithTag(Constants.LevelTags.LevelElement);
            // Keeps only the tagged objects that have a component of type T and materialises them
            // once into an array.
            var elements = objects.Select(o => o.GetComponent<T>()).Where(o => o != null).ToArray();

            return elements;
        }
    }
}
