namespace Com.Google.Android.Gms.Common.Api {
	
	
	/// <summary>
	/// A result callback of an API call. Called when a result is available.
	/// </summary>
	public interface ResultCallback<R>
	where R : Result {
		/// <summary>
		/// R is the result type. This is called when that result is available.
		/// </summary>
		void onResult (R arg_Result_1);
	}
}
