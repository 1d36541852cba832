namespace Assets.Scripts.Menu.Constants
{        
    /// <summary>
    /// Prefab paths without file extensions. Sound and music each have separate enabled and
    /// disabled prefabs, matching the Enable and Disable pairs in MenuAction.
    /// </summary>
    public static class MenuButtonPrefabs
    {
        /// <summary>
        /// Play button prefab.
        /// </summary>
        public const string Play = "prefabs/menu/play";

        /// <summary>
        /// Achievements button prefab.
        /// </summary>
        public const string Achievements = "prefabs/menu/achievements";

        /// <summary>
        /// Leaderboards button prefab.
        /// </summary>
        public const string Leaderboards = "prefabs/menu/leaderboards";

        /// <summary>
        /// Sound state on prefab.
        /// </summary>
        public const string SoundEnabled = "prefabs/menu/sound_enabled";

        /// <summary>
        /// Sound state off prefab.
        /// </summary>
        public const string SoundDisabled = "prefabs/menu/sound_disabled";

        /// <summary>
        /// Music state on prefab.
        /// </summary>
        public const string MusicEnabled = "prefabs/menu/music_enabled";

        /// <summary>
        /// Music state off prefab.
        /// </summary>
        public const string MusicDisabled = "prefabs/menu/music_disabled";
    }
}
