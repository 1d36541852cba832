// Stand-in for UnityEngine.Social and UnityEngine.SocialPlatforms: the calls go to the active platform.
namespace UnityEngine
{
    using System;
    using SocialPlatforms;

    public static class Social
    {
        /// <summary>
        /// Null until it is set, so localUser and ReportScore throw; Unity supplies a default
        /// platform.
        /// </summary>
        public static ISocialPlatform Active { get; set; }

        public static ILocalUser localUser
        {
            get { return Active.localUser; }
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Active.ReportScore(score, board, callback);
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    using System;

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }

        void ReportScore(long score, string board, Action<bool> callback);
    }

    public interface ILocalUser
    {
        bool authenticated { get; }

        void Authenticate(Action<bool> callback);
    }
}
