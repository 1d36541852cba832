/*
 * Holds the Resources paths for the level element prefabs. Each path is relative to a Resources
 * folder and has no file extension, as Resources.Load expects.
 */
namespace Assets.Scripts.Level.Constants
{
    public class LevelElementPrefabs
    {
        /// <summary>
        /// Empty circles are loaded by the initializer for the plain Blue, Pink and Yellow colours.
        /// </summary>
        public const string CircleEmptyBlue = "prefabs/level/elements/circle_empty_blue";
        public const string CircleEmptyPink = "prefabs/level/elements/circle_empty_pink";
        public const string CircleEmptyYellow = "prefabs/level/elements/circle_empty_yellow";

        /// <summary>
        /// Crosses are loaded by the initializer for the inverted colours.
        /// </summary>
        public const string CrossBlue = "prefabs/level/elements/cross_blue";
        public const string CrossPink = "prefabs/level/elements/cross_pink";
        public const string CrossYellow = "prefabs/level/elements/cross_yellow";

        public const string CircleFullBlue = "prefabs/level/elements/circle_full_blue";
        public const string CircleFullPink = "prefabs/level/elements/circle_full_pink";
        public const string CircleFullYellow = "prefabs/level/elements/circle_full_yellow";

        /// <summary>
        /// The small full circles are used by the effect service for the three-piece track left by
        /// a match.
        /// </summary>
        public const string CircleFullBlueSmall = "prefabs/level/elements/circle_full_blue_small";
        public const string CircleFullPinkSmall = "prefabs/level/elements/circle_full_pink_small";
        public const string CircleFullYellowSmall = "prefabs/level/elements/circle_full_yellow_small";
    }
}
