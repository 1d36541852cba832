/*
 * Records game results per difficulty and answers best-score and average-score queries. AddPoints
 * reads the history from preferences and appends a timestamped item. It then trims the history,
 * writes it back as XML through SerializerService and updates the stored best score for that
 * difficulty. The best score lives in its own key per difficulty, so it outlasts the trimming of
 * the history.
 */
using System;
using System.Linq;
using Assets.Scripts.Common.Models;

namespace Assets.Scripts.Common.Services
{
    public static class GameStatisticService
    {
        private const string GameStatisticHistoryKey = "GameStatisticHistory";
        private const string GameStatisticMaxPointsKey = "GameStatisticMaxPoints";
        private const int HistorySize = 50;

        public static void AddPoints(int difficulty, int points)
        {
            var result = new GameStatisticItem
            {
                Difficulty = difficulty,
                Points = points,
                Created = DateTime.Now
            };

            var history = GetHistory();
            history.Items.Add(result);
            ClearHistory(history);
            SetHistory(history);

            SetMaxPoints(difficulty, points);
        }

        public static void SetMaxPoints(int difficulty, int points)
        {
            // The key is the base name plus the difficulty, e.g. difficulty 2 gives
            // "GameStatisticMaxPoints_2".
            var key = string.Format("{0}_{1}", GameStatisticMaxPointsKey, difficulty);
            var value = PreferencesService.GetInt(key);

            // An unset key reads as 0, so only a strictly higher score is written, and 0 or
            // negative points never replace it.
            if (points <= value)
            { return; }

            PreferencesService.SetInt(key, points);
        }

        public static int GetMaxPoints(int difficulty)
        {
            var key = string.Format("{0}_{1}", GameStatisticMaxPointsKey, difficulty);
            var value = PreferencesService.GetInt(key);
            return value;
        }


        public static double GetAvgPoints(int difficulty)
        {
            var history = GetHistory();
            // DefaultIfEmpty supplies a single 0 when no item matches, so a difficulty with no
            // history averages 0 instead of throwing.
            var value = history.Items.Where(o => o.Difficulty == difficulty).Select(o => o.Points).DefaultIfEmpty().Average();
            return value;
        }

        private static void SetHistory(GameStatisticList history)
        {
            // An empty list is not written, so an empty history never replaces the stored one.
            if (history == null)
            { return; }

            if (history.Items.Count == 0)
            { return; }

            var data = SerializerService.Serialize(history);
            PreferencesService.SetString(GameStatisticHistoryKey, data);
        }

        private static GameStatisticList GetHistory()
        {
            var data = PreferencesService.GetString(GameStatisticHistoryKey);

            if (string.IsNullOrEmpty(data))
            { return new GameStatisticList(); }

            var result = SerializerService.Deserialize<GameStatisticList>(data);
            return result;
        }

        /// <summary>
        /// Keeps at most HistorySize items per difficulty by removing the oldest by Created first;
        /// e.g. 51 items of difficulty 1 lose the earliest one, and the other difficulties are
        /// untouched.
        /// </summary>
        private static void ClearHistory(GameStatisticList history)
        {
            var difficulties = history.Items.Select(o => o.Difficulty).Distinct().ToArray();

            foreach (var difficulty in difficulties)
            {
                var items = history.Items.Where(o => o.Difficulty == difficulty).OrderBy(o => o.Created).ToArray();

                while (items.Length > HistorySize)
                {
                    history.Items.Remove(items.First());
                    items = history.Items.Where(o => o.Difficulty == difficulty).OrderBy(o => o.Created).ToArray();
                }
            }
        }
    }
}
