using System;
using GooglePlayGames.BasicApi;
using GooglePlayGames.Native.PInvoke;

namespace GooglePlayGames
{

    /// <summary>
    /// Underlying android implementation that should be bridged through to the native SDK.
    /// </summary>
    internal interface IClientImpl
    {
        /// <summary>
        /// Creates a platform configuration, which is used as an argument to factory methods creating native client
        /// objects.
        /// </summary>
        /// <returns>the configuration holder.</returns>
        PlatformConfiguration CreatePlatformConfiguration();

        /// <summary>
        /// Create a "client" which is simply a token+identity source.
        /// </summary>
        /// <param name="playerId">Player identifier.</param>
        /// <param name="reset">If set to <c>true</c>, clears the local token cache.</param>
        /// <returns>the token source, or null if there are still pending operations for the token source.</returns>
        TokenClient CreateTokenClient(string playerId, bool reset);

        /// <summary>
        /// Loads player stats through the native API client pointer. The callback receives a status
        /// code and the stats, whose fields return -1 when unavailable.
        /// </summary>
        void GetPlayerStats(IntPtr apiClientPtr, Action<CommonStatusCodes, PlayerStats> callback);
    }
}
