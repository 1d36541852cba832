/*
 * Scene names passed to SceneManager.LoadScene; each must match a scene's name in the build
 * settings for the load to work.
 */
namespace Assets.Scripts.Common.Constants
{
    public class Scenes
    {
        public const string LevelScene = "LevelScene";
        public const string MenuScene = "MenuScene";
        public const string ResultScene = "ResultScene";
        public const string ReloadScene = "ReloadScene";
        public const string RatingScene = "RatingScene";
        public const string TutorialScene = "TutorialScene";
    }
}
