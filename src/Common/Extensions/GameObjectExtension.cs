/*
 * Adds RemoveComponent, which destroys the first component of type T on a game object and does
 * nothing if there is none.
 */
namespace Assets.Scripts.Common.Extensions
{
    using Components;
    using UnityEngine;

    public static class GameObjectExtension
    {
        public static void RemoveComponent<T>(this GameObject target)
            where T : MonoBehaviour
        {
            var existing = target.GetComponent<T>();
            if (existing != null)
            {
                Object.Destroy(existing);
            }
        }
    }
}
