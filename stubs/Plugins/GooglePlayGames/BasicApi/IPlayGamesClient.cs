// Stand-in for the Play Games client interface: the members that PlayGamesPlatform calls.
namespace GooglePlayGames.BasicApi
{
    using System;

    public interface IPlayGamesClient
    {
        void Authenticate(Action<bool> callback);

        bool IsAuthenticated();

        void SignOut();

        void ShowAchievementsUI();

        void ShowLeaderboardUI();

        void IncrementAchievement(string achievementId, int steps, Action<bool> callback);

        void SubmitScore(string board, long score, Action<bool> callback);
    }
}
