/*
 * Stores every value in Unity PlayerPrefs as a string, so booleans and integers go through
 * ToString on write and TryParse on read.
 */
using UnityEngine;

namespace Assets.Scripts.Common.Services
{
    public static class PreferencesService
    {
        public static bool GetBool(string key, bool defaultValue)
        {
            // A missing key returns the default, but a stored value that does not parse as a bool
            // returns false whatever the default is.
            if (!PlayerPrefs.HasKey(key))
            { return defaultValue; }

            bool value;
            var isSuccess = bool.TryParse(PlayerPrefs.GetString(key), out value);
            
            return isSuccess && value;
        }

        public static int GetInt(string key)
        {
            if (!PlayerPrefs.HasKey(key))
            { return 0; }

            int value;
            var isSuccess = int.TryParse(PlayerPrefs.GetString(key), out value);

            // A missing key and an unparsable value both read as 0.
            return isSuccess ? value : 0;
        }

        public static string GetString(string key)
        {
            if (!PlayerPrefs.HasKey(key))
            { return null; }

            var value = PlayerPrefs.GetString(key, null);

            return value;
        }

        public static void SetBool(string key, bool value)
        {
            PlayerPrefs.SetString(key, value.ToString());
        }

        public static void SetInt(string key, int value)
        {
            PlayerPrefs.SetString(key, value.ToString());
        }

        public static void SetString(string key, string value)
        {
            PlayerPrefs.SetString(key, value);
        }
    }
}
