/*
 * Single text key for selecting difficulty, prefixed with "Reload.".
 */
namespace Assets.Scripts.Reload.Constants
{
    public static class ReloadTexts
    {
        public const string SelectDifficulty = "Reload.SelectDifficulty";
    }
}
