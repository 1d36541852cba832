/*
 * Rating actions coded by screen: the tens digit picks enjoyment (1), rating (2) or feedback (3),
 * and the units digit is 0 for accept and 1 for cancel; Back is 100.
 */
namespace Assets.Scripts.Rating.Enumerations
{
    public enum RatingAction
    {
        Undefined = 0,

        // Enjoyment
        EnjoymentAccept = 10,
        EnjoymentCancel = 11,

        // Rating
        RatingAccept = 20,
        RatingCancel = 21,
      
        // Feedback
        FeedbackAccept = 30,
        FeedbackCancel = 31,

        Back = 100
    }
}
