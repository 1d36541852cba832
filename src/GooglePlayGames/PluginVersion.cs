namespace GooglePlayGames
{
    /// <summary>
    /// Plugin version and keys.
    /// </summary>
    public class PluginVersion
    {
        /// <summary>
        /// The plugin version key.
        /// </summary>
        public const string VersionKeyCPP = "00911";

        /// <summary>The Unity version key</summary>
        public const string VersionKeyU5 = "00915";

        /// <summary>
        /// The 2.7.0 patch version.
        /// </summary>
        public const string VersionKey27Patch = "00927a";

        /// <summary>
        /// The version key used for jarresolver tracking.
        /// </summary>
        public const string VersionKeyJarResolver = "00928";

        /// <summary>
        /// NativeGameServices version key.
        /// </summary>
        public const string VersionKeyNativeCRM = "00930";

        /// <summary>
        /// JNI stats version key.
        /// </summary>
        public const string VersionKeyJNIStats = "00934";

        /// <summary>
        /// The version code.
        /// </summary>
        public const int VersionInt = 2356;

        /// <summary>
        /// The version string for the plugin.
        /// </summary>
        public const string VersionString = "0.9.34";

        /// <summary>
        /// The version key.
        /// </summary>
        public const string VersionKey = "00934";

        /// <summary>
        /// The minimum gms core version code.
        /// </summary>
        public const int MinGmsCoreVersionCode = 8487000;

        /// <summary>
        /// The play services version constraint.
        /// </summary>
        public const string PlayServicesVersionConstraint = "9+";
    }
}
