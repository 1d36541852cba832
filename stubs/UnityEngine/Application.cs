// Stand-in for UnityEngine's Application, Debug, QualitySettings, Handheld, Resources and SceneManager.
namespace UnityEngine
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    public enum LogType
    {
        Log
    }

    public enum SystemLanguage
    {
        English,
        Polish
    }

    /// <summary>
    /// The player plays the part of the editor's play mode. Identifier and version come from the
    /// player settings in Scenes/PlayerSettings.json.
    /// </summary>
    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        public static int targetFrameRate { get; set; } = -1;

        public static bool isEditor
        {
            get { return true; }
        }

        public static SystemLanguage systemLanguage
        {
            get { return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "pl" ? SystemLanguage.Polish : SystemLanguage.English; }
        }

        public static string identifier
        {
            get { return Layout.GetSetting("identifier"); }
        }

        public static string version
        {
            get { return Layout.GetSetting("version"); }
        }

        /// <summary>
        /// There is no browser or store here, so the address is printed.
        /// </summary>
        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL " + url);
        }

        public static void Quit()
        {
            Host.IsQuit = true;
        }

        internal static void Log(string message)
        {
            var handler = logMessageReceived;
            if (handler != null)
            {
                handler(message, string.Empty, LogType.Log);
            }
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
            Application.Log(Convert.ToString(message));
        }
    }

    public static class QualitySettings
    {
        public static int vSyncCount { get; set; }
    }

    public static class Handheld
    {
        public static void Vibrate()
        {
            Debug.Log("Vibrate");
        }
    }

    /// <summary>
    /// Gives a prefab from the layouts as an asset: it is not in the world and gets no Awake.
    /// </summary>
    public static class Resources
    {
        private static readonly Dictionary<string, GameObject> Assets = new Dictionary<string, GameObject>();

        public static Object Load(string path, Type systemTypeInstance)
        {
            GameObject asset;
            if (Assets.TryGetValue(path, out asset) == false)
            {
                asset = Layout.LoadPrefab(path);
                Assets[path] = asset;
            }

            return asset;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// The scene loads at the end of the frame.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Host.LoadScene(sceneName);
        }
    }
}
