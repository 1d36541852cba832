/*
 * Tracks play sessions and levels. NewSession gives the running process one session id and raises
 * a persisted session counter. NewLevel raises both a persisted level total and an in-memory
 * per-session level counter.
 */
using System;
using UnityEngine.Advertisements;

namespace Assets.Scripts.Common.Services
{
    public static class GameSessionService
    {
        /// <summary>
        /// Empty until the first NewSession call and never reset afterwards, so the id lasts for
        /// the life of the process.
        /// </summary>
        private static Guid currentSessionId = Guid.Empty;

        private const string SessionCountKey = "SessionCounter";
        private const string LevelCountKey = "LevelCounter";

        static GameSessionService()
        {
            // Not persisted, so this counter restarts at 0 every time the process starts.
            LevelCountInSession = 0;
        }

        public static int SessionCount
        {
            get { return PreferencesService.GetInt(SessionCountKey); }
            private set { PreferencesService.SetInt(SessionCountKey, value); }
        }

        public static int LevelCount
        {
            get { return PreferencesService.GetInt(LevelCountKey); }
            private set { PreferencesService.SetInt(LevelCountKey, value); }
        }

        public static int LevelCountInSession { get; private set; }

        public static Guid GetSessionId()
        {
            return currentSessionId;
        }

        public static void NewSession()
        {
            // Later calls keep the first id and do not count another session.
            if (currentSessionId != Guid.Empty)
            { return; }

            currentSessionId = Guid.NewGuid();
            SessionCount++;
        }

        public static void NewLevel()
        {
            LevelCount++;
            LevelCountInSession++;
        }
    }
}
