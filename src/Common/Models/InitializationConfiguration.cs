/*
 * Describes an object for AbstractInitializerService: Prefab is the Resources path, Name defaults
 * to Prefab, Position places the object and Delay feeds its appear or disappear animation.
 */
namespace Assets.Scripts.Common.Models
{
    using UnityEngine;

    public class InitializationConfiguration
    {
        public InitializationConfiguration()
        {
        }

        public Vector3 Position { get; set; }

        public float Delay { get; set; }

        public string Prefab { get; set; }

        public string Tag { get; set; }

        public string Name { get; set; }
    }
}
