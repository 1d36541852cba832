/*
 * Spawns, shows and hides objects described by an InitializationConfiguration, finding them by
 * Name or, when Name is null, by Prefab. Initialize loads the prefab from Resources and attaches
 * AppearComponent with the configured delay. Show reuses an existing object or falls back to
 * Initialize. Hide attaches DisappearComponent, which later destroys the object, and HideInstant
 * destroys it outright.
 */
namespace Assets.Scripts.Common.Services
{
    using Components;
    using Models;
    using UnityEngine;

    public class AbstractInitializerService
    {
        public static GameObject Initialize(InitializationConfiguration configuration)
        {
            // If an object with the same name is already in the scene, Initialize returns null, so
            // a second call does not create a duplicate.
            GameObject existing = GameObject.Find(configuration.Name ?? configuration.Prefab);
            if (existing != null)
            {
                return null;
            }

            // A missing Resources asset, or one that is not a GameObject, yields null here and
            // null from Initialize.
            GameObject prefab = Resources.Load(configuration.Prefab, typeof(GameObject)) as GameObject;
            if (prefab == null)
            {
                return null;
            }

            var instantiated = Object.Instantiate(prefab, configuration.Position, Quaternion.Euler(0.0f, 0.0f, 0.0f));
            if (instantiated == null)
            {
                return null;
            }

            instantiated.name = configuration.Name ?? configuration.Prefab;

            var appearComponent = instantiated.AddComponent<AppearComponent>();
            appearComponent.Delay = configuration.Delay;

            return instantiated;
        }

        public static void Show(InitializationConfiguration configuration)
        {
            string name = configuration.Name ?? configuration.Prefab;

            GameObject existing = GameObject.Find(name);
            if (existing == null)
            {
                Initialize(configuration);
                return;
            }

            // Each Show on an existing object adds another AppearComponent, which restarts the
            // pop-in from the object's current scale.
            var appearComponent = existing.AddComponent<AppearComponent>();
            appearComponent.Delay = configuration.Delay;
        }

        public static void Hide(InitializationConfiguration configuration)
        {
            string name = configuration.Name ?? configuration.Prefab;
            var existing = GameObject.Find(name);
            if (existing == null)
            {
                return;
            }

            var disappearComponent = existing.GetComponent<DisappearComponent>();
            // An object that is already disappearing is left alone, so repeated Hide calls do not
            // stack animations.
            if (disappearComponent != null)
            {
                return;
            }

            disappearComponent = existing.AddComponent<DisappearComponent>();
            disappearComponent.Delay = configuration.Delay;
        }

        public static void HideInstant(InitializationConfiguration configuration)
        {
            string name = configuration.Name ?? configuration.Prefab;
            var existing = GameObject.Find(name);
            if (existing == null)
            {
                return;
            }

            Object.Destroy(existing);
        }
    }
}
