/*
 * Asset paths for the difficulty buttons, numbered 01 to 03 in both the field names and the path
 * suffixes.
 */
namespace Assets.Scripts.Reload.Constants
{
    public static class ReloadButtonPrefabs
    {
        public const string Difficulty01 = "prefabs/reload/buttons/difficulty_01";
        public const string Difficulty02 = "prefabs/reload/buttons/difficulty_02";
        public const string Difficulty03 = "prefabs/reload/buttons/difficulty_03";
    }
}
