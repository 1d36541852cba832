/*
 * Returns user-facing text for a key from two in-code tables. The Polish table is used when the
 * device language is Polish, and the English table for every other language. A missing key yields
 * a marker string built from the language and the key, and a null or empty key yields KeyNull.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Common.Services
{
    public static class LocalizationService
    {
        private const string KeyNull = "Key is null";

        /// <summary>
        /// A key absent here is not looked up in the English table, so Polish users get the marker
        /// text for it instead.
        /// </summary>
        private static readonly Dictionary<string, string> LocalizationPolish = new Dictionary<string, string>
        {
            {"Rating.EnjoymentText", "Czy podoba Ci sie Three Colors?"},
            {"Rating.RatingText", "Czy chcesz ocenic Three Colors?"},
            {"Rating.FeedbackText", "Czy chcesz sie z nami podzielic opinia o Three Colors?"},
            {"Reload.SelectDifficulty", "Wybierz poziom trudnosci"},
            {"Tutorial.Step01", "Dotknij obszar pomiedzy kropkami by zamienic je miejscami."},
            {"Tutorial.Step02", "Super! Sproboj jeszcze raz."},
            {"Tutorial.Step04", "Dotknij obszar pomiedzy lewa a srodkowa kropka by zamienic je miejscami."},
            {"Tutorial.Step05", "Dotknij obszar pomiedzy prawa a srodkowa kropka by zamienic je miejscami."},
            {"Tutorial.Step06", "Swietnie! Teraz jestes gotow zagrac w prawdziwa gre!"}
        };

        private static readonly Dictionary<string, string> LocalizationEnglish = new Dictionary<string, string>
        {
            {"Rating.EnjoymentText", "Enjoying Three Colors?"},
            {"Rating.RatingText", "Would you give us a review in the app store?"},
            {"Rating.FeedbackText", "Would you mind giving us some feedback?"},
            {"Reload.SelectDifficulty", "Select difficulty level"},
            {"Tutorial.Step01", "Tap the space between dots to swap them."},
            {"Tutorial.Step02", "Good! Tap it again."},
            {"Tutorial.Step04", "Tap the space between left and center dot to swap them."},
            {"Tutorial.Step05", "Tap the space between right and center dot to swap them."},
            {"Tutorial.Step06", "Great, now you are ready to play the real game!"}
        };

        public static string GetLocalizedText(string key)
        {
            if (string.IsNullOrEmpty(key))
            { return KeyNull; }

            var systemLanguage = Application.systemLanguage;

            switch (systemLanguage)
            {
                case SystemLanguage.Polish:
                {
                    if (LocalizationPolish.ContainsKey(key))
                    { return LocalizationPolish[key]; }

                    break;
                }

                default:
                {
                    if (LocalizationEnglish.ContainsKey(key))
                    { return LocalizationEnglish[key]; }

                    break;
                }
            }

            // Fallback for a key the chosen table lacks, e.g. "Tutorial.Step03" on an English
            // device gives "English.Tutorial.Step03", which makes untranslated keys visible on
            // screen.
            var value = string.Format("{0}.{1}", systemLanguage, key);
            return value;
        }
    }
}
