namespace Com.Google.Android.Gms.Common.Api {
	
	/// <summary>
	/// A result of an API call. Provides status information such as whether the call was successful or not. 
	/// </summary>
	public interface Result {
		
		/// <summary>
		/// The Status associated with this Result. This provides information about what happened in the API call that this result pertains to.
		/// </summary>
		/// <returns>The status.</returns>
		Status getStatus();
	}
}
