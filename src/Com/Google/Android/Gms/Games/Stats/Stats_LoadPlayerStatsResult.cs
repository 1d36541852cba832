using Com.Google.Android.Gms.Common.Api;

namespace Com.Google.Android.Gms.Games.Stats {
	/// <summary>
	/// Status comes from Result, and the stats come from getPlayerStats.
	/// </summary>
	public interface Stats_LoadPlayerStatsResult : Result {
		
		/// <summary>
		/// You can use the object returned by getPlayerStats() method to retrieve the player stats. 
		/// </summary>
		/// <returns>The player stats.</returns>
		PlayerStats getPlayerStats();
	}
}
