using Com.Google.Android.Gms.Common.Api;

namespace Com.Google.Android.Gms.Games.Stats
{
	/// <summary>
	/// Places a "virtual" call to the underlying SDK Games API, which delegates to the Stats Impl.
	/// </summary>
	public interface Stats
	{
		/// <summary>
		/// Loads the player stats for the signed in user from Google.  You need to register a callback
		/// in order to receive the data via OnPlayerStatsLoaded.
		/// </summary>
		/// <param name="forceReload">Whether or not to force a cache invalidation. USE THIS SPARINGLY</param>
		/// <param name="apiClient">Interface to interact with the Games APIs.</param>
		/// <returns>Returns a PendingResult object, which returns a Stats_LoadPlayerStatsResultObject
		/// when it is complete.</returns>
		PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats(GoogleApiClient apiClient, bool forceReload);
	}

}
