/*
 * Reads and writes the player's sound, music and tutorial flags through PreferencesService. Sound
 * and music are read from preferences once and then served from static fields, and their setters
 * update both the field and the stored value. The tutorial flag is read from preferences on every
 * call.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Assets.Scripts.Common.Services
{
    public static class PlayerSettingsService
    {
        private const string SoundEnabledKey = "SoundEnabled";
        private const string MusicEnabledKey = "MusicEnabled";
        private const string TutorialCompletedKey = "TutorialCompleted";

        private static bool isSoundEnabled;
        private static bool isSoundEnabledCached;

        private static bool isMusicEnabled;
        private static bool isMusicEnabledCached;

        public static bool IsSoundEnabled()
        {
            if (!isSoundEnabledCached)
            {
                // Defaults to enabled when nothing has been saved yet.
                isSoundEnabled = PreferencesService.GetBool(SoundEnabledKey, true);
                isSoundEnabledCached = true;
            }

            return isSoundEnabled;
        }

        public static void SetEnableSound(bool value)
        {
            // The field may be set here before its first read; the next IsSoundEnabled then loads
            // the value just saved, so the field and the stored value stay equal.
            isSoundEnabled = value;
            PreferencesService.SetBool(SoundEnabledKey, value);
        }

        public static bool IsMusicEnabled()
        {
            if (!isMusicEnabledCached)
            {
                isMusicEnabled = PreferencesService.GetBool(MusicEnabledKey, true);
                isMusicEnabledCached = true;
            }

            return isMusicEnabled;
        }

        public static void SetEnableMusic(bool value)
        {
            isMusicEnabled = value;
            PreferencesService.SetBool(MusicEnabledKey, value);
        }

        public static bool IsTutorialCompleted()
        {
            var result = PreferencesService.GetBool(TutorialCompletedKey, false);
            return result;
        }

        public static void SetTutorialCompleted(bool value)
        {
            PreferencesService.SetBool(TutorialCompletedKey, value);
        }
    }
}
