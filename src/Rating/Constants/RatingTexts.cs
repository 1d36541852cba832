/*
 * Text keys for the three rating screens, each sharing the "Rating." prefix.
 */
namespace Assets.Scripts.Rating.Constants
{
    public static class RatingTexts
    {
        public const string EnjoymentText = "Rating.EnjoymentText";
        public const string RatingText = "Rating.RatingText";
        public const string FeedbackText = "Rating.FeedbackText";
    }
}
