// Stand-in for the Play Games device bridge: there is no device, so it gives no token client and no stats.
namespace GooglePlayGames.Android
{
    using System;
    using BasicApi;
    using Native.PInvoke;

    internal class AndroidClient : IClientImpl
    {
        public PlatformConfiguration CreatePlatformConfiguration()
        {
            return new PlatformConfiguration();
        }

        public TokenClient CreateTokenClient(string playerId, bool reset)
        {
            return null;
        }

        public void GetPlayerStats(IntPtr apiClientPtr, Action<CommonStatusCodes, PlayerStats> callback)
        {
            callback(CommonStatusCodes.NotConnected, new PlayerStats());
        }
    }
}
