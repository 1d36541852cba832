/*
 * Holds the tag string used to find level elements.
 */
namespace Assets.Scripts.Level.Constants
{
    public class LevelTags
    {
        /// <summary>
        /// Passed to FindGameObjectsWithTag, so it must match a tag defined in the Unity project.
        /// </summary>
        public const string LevelElement = "LevelElement";
    }
}
