/*
 * Asset paths for tutorial elements: collider circles in blue, pink and yellow, three swappers
 * (center, left, right) and a play element. All of them live under prefabs/tutorial/elements.
 */
namespace Assets.Scripts.Tutorial.Constants
{
    public static class TutorialPrefabs
    {
        public const string ColliderBlue = "prefabs/tutorial/elements/circle_full_blue";
        public const string ColliderPink = "prefabs/tutorial/elements/circle_full_pink";
        public const string ColliderYellow = "prefabs/tutorial/elements/circle_full_yellow";

        public const string SwapperCenter = "prefabs/tutorial/elements/swapper_center";
        public const string SwapperLeft = "prefabs/tutorial/elements/swapper_left";
        public const string SwapperRight = "prefabs/tutorial/elements/swapper_right";

        public const string Play = "prefabs/tutorial/elements/play";
    }
}
