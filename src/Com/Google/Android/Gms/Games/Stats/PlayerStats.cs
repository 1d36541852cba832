namespace Com.Google.Android.Gms.Games.Stats {
	/// <summary>
	/// Player stats objects contain statistics and predictions for a specified player.
	/// </summary>
	public interface PlayerStats {
		
		/// <summary>
		/// Gets the player's average session length, given in minutes. Play session length corresponds
		/// roughly to the amount of time that the player
		/// spends playing the game, either in one marathon session or over several consecutive sessions where
		/// the game is going on.  Will return -1.0f if not available.
		/// </summary>
		/// <returns>The average session length.</returns>
		float getAverageSessionLength();

		/// <summary>
		/// Gets the player's estimated probability of leaving the game and not coming back.  Returns -1.0f if 
		/// not available.
		/// </summary>
		/// <returns>The churn propability.</returns>
		float getChurnProbability();

		/// <summary>
		/// Gets the number of days since the player last played the game the stats are valid for.  Returns -1 
		/// if not available.
		/// </summary>
		/// <returns>The days since last played.</returns>
		int getDaysSinceLastPlayed();

		/// <summary>
		/// Gets the player's total number of in-app purchases of the game the stats are valid for.  Returns -1 
		/// if not available.
		/// </summary>
		/// <returns>The number of purchases.</returns>
		int getNumberOfPurchases();

		/// <summary>
		/// Gets the player's total number of sessions since their first day.  Returns -1 if not available.
		/// </summary>
		/// <returns>The number of sessions.</returns>
		int getNumberOfSessions();

		/// <summary>
		/// Gets the session percentile that this player falls into when comparing their total sessions against
		/// the total sessions of a title's player base. As an example, if this value were 80, then the player's
		/// total sessions would better than 80% of the title's player base. Returns -1.0f if not available.
		/// </summary>
		/// <returns>The session percentile.</returns>
		float getSessionPercentile();

		/// <summary>
		/// Gets the spend percentile that this player falls into when comparing their total spend to the total
		/// spend of the title's player base. As an example, if this value were 80, then the player's total spend
		/// would better than 80% of the title's player base.  Returns -1.0f if not available.
		/// </summary>
		/// <returns>The spend percentile.</returns>
		float getSpendPercentile();

		/// <summary>
		/// Gets the player's estimated probability of making one or more in-app purchases.  Returns -1.0f if 
		/// not available.
		/// </summary>
		/// <returns>The spend propability.</returns>
		float getSpendProbability();
	}
}
