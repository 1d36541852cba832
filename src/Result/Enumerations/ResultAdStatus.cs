/*
 * Status values running from Idle through the outcomes Finished, Skipped and Failed.
 */
namespace Assets.Scripts.Result.Enumerations
{
    public enum ResultAdStatus
    {
        Undefined,
        Idle,
        Queued,
        Started,
        Awaiting,
        Finished,
        Skipped,
        Failed
    }
}
