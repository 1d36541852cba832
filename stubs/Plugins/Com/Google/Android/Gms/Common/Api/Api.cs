// Stand-in for the Google Play services API types: Status, PendingResult and GoogleApiClient, as plain types.
namespace Com.Google.Android.Gms.Common.Api
{
    public class Status
    {
    }

    public class PendingResult<R>
    {
    }

    public class GoogleApiClient
    {
    }
}
