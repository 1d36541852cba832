/*
 * Key string constants for level waits; Spawn's value equals its field name.
 */
namespace Assets.Scripts.Level.Constants
{
    public static class LevelAwaitKeys
    {
        public const string Spawn = "Spawn";
    }
}
