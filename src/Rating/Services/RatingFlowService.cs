using Assets.Scripts.Common.Services;

namespace Assets.Scripts.Rating.Services
{
    /// <summary>
    /// Rating flow service.
    /// </summary>
    internal class RatingFlowService
    {
        private static readonly string WasRatingDialogDisplayedKey = "WasRatingDialogDisplayed";

        private static readonly int SessionCountThreshold = 2;

        private static readonly int LevelCountThreshold = 4;

        /// <summary>
        /// Gets a value indicating whether this <see cref="RatingFlowService"/> was rating presented.
        /// </summary>
        /// <value>
        /// <c>true</c> if was rating presented; otherwise, <c>false</c>.
        /// </value>
        public static bool WasRatingPresented
        {
            get
            {
                var result = PreferencesService.GetBool(RatingFlowService.WasRatingDialogDisplayedKey, false);

                return result;
            }

            private set
            {
                PreferencesService.SetBool(RatingFlowService.WasRatingDialogDisplayedKey, value);
            }
        }

        /// <summary>
        /// Decides whether the rating dialog is shown and marks it as presented.
        /// </summary>
        /// <returns>
        /// <c>true</c> if the rating dialog is to be shown; otherwise, <c>false</c>.
        /// </returns>
        public static bool DoShowRating()
        {
            if (WasRatingPresented)
            {
                return false;
            }

            if (GameSessionService.SessionCount <= SessionCountThreshold)
            {
                return false;
            }

            if (GameSessionService.LevelCount <= LevelCountThreshold)
            {
                return false;
            }

            WasRatingPresented = true;

            return true;
        }
    }
}
