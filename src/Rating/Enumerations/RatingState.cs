/*
 * Rating flow states; after Initialize, each of the three screens moves in, idles, then moves out,
 * in declared order.
 */
namespace Assets.Scripts.Rating.Enumerations
{
    public enum RatingState
    {
        Undefined,
        Initialize,
        EnjoymentMovingIn,
        EnjoymentIdle,
        EnjoymentMovingOut,
        RatingMovingIn,
        RatingIdle,
        RatingMovingOut,
        FeedbackMovingIn,
        FeedbackIdle,
        FeedbackMovingOut
    }
}
