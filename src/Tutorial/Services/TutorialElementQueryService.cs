/*
 * Finds tutorial elements in the scene by the LevelElement tag. GetAll returns the tagged
 * GameObjects. GetAll<T> returns component T from each of them and skips objects without one.
 * GetColliders keeps the LevelElementComponents typed Collider and returns their GameObjects.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Common.Enumerations;
using Assets.Scripts.Level.Components;
using Assets.Scripts.Level.Constants;
using UnityEngine;

namespace Assets.Scripts.Tutorial.Services
{
    public static class TutorialElementQueryService
    {
        public static IEnumerable<GameObject> GetColliders()
        {
            // The scene search runs here, because GetAll<T> returns an array. The Where and Select
            // steps run lazily each time the result is enumerated.
            IEnumerable<GameObject> collection = GetAll<LevelElementComponent>()
                .Where(o => o.Type == ElementType.Collider)
                .Select(o => o.gameObject);

            return collection;
        }

        public static IEnumerable<GameObject> GetAll()
        {
            var collection = GameObject.FindGameObjectsWithTag(LevelTags.LevelElement);
            return collection;
        }

        public static IEnumerable<T> GetAll<T>() where T : class
        {
            var collection = GameObject.FindGameObjectsWithTag(LevelTags.LevelElement);

            // Tagged objects without a T are dropped. ToArray fixes the result, so enumerating it
            // later does not search the scene again.
            var result = collection
                .Select(o => o.GetComponent<T>())
                .Where(o => o != null)
                .ToArray();

            return result;
        }
    }
}
