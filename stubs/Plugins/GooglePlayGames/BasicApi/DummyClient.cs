// Stand-in for the Play Games sign-in service: a local player, with achievements and scores kept in memory.
namespace GooglePlayGames.BasicApi
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using UnityEngine;

    public class DummyClient : IPlayGamesClient
    {
        private readonly Dictionary<string, int> achievements = new Dictionary<string, int>();
        private readonly List<string> scores = new List<string>();
        private bool isAuthenticated;

        public void Authenticate(Action<bool> callback)
        {
            this.isAuthenticated = true;
            Debug.Log("Play Games: signed in the local player");
            callback(true);
        }

        public bool IsAuthenticated()
        {
            return this.isAuthenticated;
        }

        public void SignOut()
        {
            this.isAuthenticated = false;
            Debug.Log("Play Games: signed out");
        }

        public void ShowAchievementsUI()
        {
            Debug.Log("Play Games achievements: " + string.Join(", ", this.achievements.Select(o => o.Key + " " + o.Value)));
        }

        public void ShowLeaderboardUI()
        {
            Debug.Log("Play Games leaderboards: " + string.Join(", ", this.scores));
        }

        /// <summary>
        /// Records the steps while a player is signed in, and answers whether it did.
        /// </summary>
        public void IncrementAchievement(string achievementId, int steps, Action<bool> callback)
        {
            if (this.isAuthenticated)
            {
                int current;
                this.achievements.TryGetValue(achievementId, out current);
                this.achievements[achievementId] = current + steps;
                Debug.Log("Play Games: achievement " + achievementId + " +" + steps);
            }

            callback(this.isAuthenticated);
        }

        public void SubmitScore(string board, long score, Action<bool> callback)
        {
            if (this.isAuthenticated)
            {
                this.scores.Add(board + " " + score);
                Debug.Log("Play Games: score " + score + " to " + board);
            }

            callback(this.isAuthenticated);
        }
    }
}
