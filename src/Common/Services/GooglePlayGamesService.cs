/*
 * Manages the Google Play Games sign-in life cycle. Configure activates the Play Games platform so
 * that calls on Unity's Social API go to it, so it has to run before SignIn. SignIn starts one
 * authentication at a time, and its callback records completion, success and the persisted auto
 * sign-in preference. IsSignIn, which the achievement and leaderboard services check, needs all of
 * these to agree.
 */
using GooglePlayGames.BasicApi;

namespace Assets.Scripts.Common.Services
{
    using GooglePlayGames;
    using UnityEngine;
    using UnityEngine.SocialPlatforms;

    public class GooglePlayGamesService
    {
        private const string IsGooglePlayAutoSignInKey = "IsGooglePlayAutoSignIn";

        /// <summary>
        /// These three flags describe the last sign-in attempt; they start false, and only SignIn
        /// and its callback change them.
        /// </summary>
        private static bool isSignInInProgress;
        private static bool isSignInCompleted;
        private static bool isSignInSuccessful;

        public static bool IsGooglePlayAutoSignIn
        {
            // Defaults to true when never saved, is set false by a failed sign-in and is set true
            // again on success.
            get { return PreferencesService.GetBool(IsGooglePlayAutoSignInKey, true); }
            private set { PreferencesService.SetBool(IsGooglePlayAutoSignInKey, value); }
        }

        public static bool IsSignInInProgress()
        {
            return isSignInInProgress;
        }

        public static bool IsSignInCompleted()
        {
            return isSignInCompleted;
        }

        public static bool IsSignInSuccessful()
        {
            return isSignInSuccessful;
        }

        public static void Configure()
        {
            var configuration = new PlayGamesClientConfiguration.Builder().Build();
            PlayGamesPlatform.InitializeInstance(configuration);
            PlayGamesPlatform.DebugLogEnabled = false;
            PlayGamesPlatform.Activate();
        }

        public static void SignIn()
        {
            // A second call while an attempt is still pending is ignored.
            if (isSignInInProgress)
            { return; }

            isSignInInProgress = true;
            isSignInCompleted = false;

            Social.localUser.Authenticate(success =>
            {
                if (success)
                {
                    IsGooglePlayAutoSignIn = true;
                    isSignInInProgress = false;
                    isSignInCompleted = true;
                    // Success is rechecked against both the Social user and the platform, not
                    // taken from the callback argument.
                    isSignInSuccessful = Social.localUser.authenticated && PlayGamesPlatform.Instance.IsAuthenticated();
                }
                else
                {
                    IsGooglePlayAutoSignIn = false;
                    isSignInInProgress = false;
                    isSignInCompleted = true;
                    isSignInSuccessful = Social.localUser.authenticated && PlayGamesPlatform.Instance.IsAuthenticated();
                }
            });
        }

        public static void SignOut()
        {
            PlayGamesPlatform.Instance.SignOut();
            // Stores whether the platform still reports authentication after signing out; while it
            // is false, IsSignIn returns false.
            IsGooglePlayAutoSignIn = PlayGamesPlatform.Instance.IsAuthenticated();
        }

        public static bool IsSignIn()
        {
            var result = IsSignInSuccessful() &&
                         Social.localUser.authenticated &&
                         PlayGamesPlatform.Instance.IsAuthenticated() &&
                         IsGooglePlayAutoSignIn;
            return result;
        }

        public static void ShowAchievements()
        {
            PlayGamesPlatform.Instance.ShowAchievementsUI();
        }

        public static void ShowLeaderboards()
        {
            PlayGamesPlatform.Instance.ShowLeaderboardUI();
        }
    }
}
