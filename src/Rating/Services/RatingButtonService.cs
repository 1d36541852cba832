/*
 * Shows one accept-and-cancel pair for each dialog step by passing placements from
 * RatingConfiguration to the inherited Show and Hide. HideButtons hides all six buttons whichever
 * pair is on screen. The state machine can therefore call it without tracking which step it is in.
 */
using Assets.Scripts.Common.Services;
using Assets.Scripts.Rating.Constants;

namespace Assets.Scripts.Rating.Services
{
    public class RatingButtonService : AbstractInitializerService
    {
        public static void ShowEnjoymentButtons()
        {
            Show(RatingConfiguration.ButtonEnjoymentAccept);
            Show(RatingConfiguration.ButtonEnjoymentCancel);
        }

        public static void ShowRatingButtons()
        {
            Show(RatingConfiguration.ButtonRatingAccept);
            Show(RatingConfiguration.ButtonRatingCancel);
        }

        public static void ShowFeedbackButtons()
        {
            Show(RatingConfiguration.ButtonFeedbackAccept);
            Show(RatingConfiguration.ButtonFeedbackCancel);
        }

        public static void HideButtons()
        {
            Hide(RatingConfiguration.ButtonEnjoymentAccept);
            Hide(RatingConfiguration.ButtonEnjoymentCancel);
            Hide(RatingConfiguration.ButtonRatingAccept);
            Hide(RatingConfiguration.ButtonRatingCancel);
            Hide(RatingConfiguration.ButtonFeedbackAccept);
            Hide(RatingConfiguration.ButtonFeedbackCancel);
        }
    }
}
