// Stand-in for the Play Games platform: each call goes to the client that PlayGamesClientFactory gives.
namespace GooglePlayGames
{
    using System;
    using BasicApi;
    using UnityEngine;
    using UnityEngine.SocialPlatforms;

    public class PlayGamesPlatform : ISocialPlatform
    {
        private static PlayGamesPlatform instance;

        private readonly IPlayGamesClient client;
        private readonly PlayGamesLocalUser user;

        private PlayGamesPlatform(IPlayGamesClient client)
        {
            this.client = client;
            this.user = new PlayGamesLocalUser(client);
        }

        public static bool DebugLogEnabled { get; set; }

        public static PlayGamesPlatform Instance
        {
            get { return instance; }
        }

        public ILocalUser localUser
        {
            get { return this.user; }
        }

        public static void InitializeInstance(PlayGamesClientConfiguration configuration)
        {
            instance = new PlayGamesPlatform(PlayGamesClientFactory.GetPlatformPlayGamesClient(configuration));
        }

        /// <summary>
        /// Makes this platform the one that Social's calls go to.
        /// </summary>
        public static PlayGamesPlatform Activate()
        {
            Social.Active = instance;
            return instance;
        }

        public bool IsAuthenticated()
        {
            return this.client.IsAuthenticated();
        }

        public void SignOut()
        {
            this.client.SignOut();
        }

        public void ShowAchievementsUI()
        {
            this.client.ShowAchievementsUI();
        }

        public void ShowLeaderboardUI()
        {
            this.client.ShowLeaderboardUI();
        }

        public void IncrementAchievement(string achievementId, int steps, Action<bool> callback)
        {
            this.client.IncrementAchievement(achievementId, steps, callback);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            this.client.SubmitScore(board, score, callback);
        }

        private sealed class PlayGamesLocalUser : ILocalUser
        {
            private readonly IPlayGamesClient client;

            public PlayGamesLocalUser(IPlayGamesClient client)
            {
                this.client = client;
            }

            public bool authenticated
            {
                get { return this.client.IsAuthenticated(); }
            }

            public void Authenticate(Action<bool> callback)
            {
                this.client.Authenticate(callback);
            }
        }
    }
}
