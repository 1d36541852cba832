/*
 * String constants for event action names, so every caller shares one spelling.
 */
namespace Assets.Scripts.Common.Constants
{
    public static class EventActions
    {
        public const string ButtonClick = "Button Click";
        public const string RatingDialog = "Rating Dialog";
    }
}
