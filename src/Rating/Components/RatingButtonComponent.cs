using Assets.Scripts.Common.Components;
using Assets.Scripts.Common.Constants;
using Assets.Scripts.Common.Services;
using Assets.Scripts.Rating.Constants;
using Assets.Scripts.Rating.Enumerations;
using Assets.Scripts.Rating.Services;

namespace Assets.Scripts.Rating.Components
{
    public class RatingButtonComponent : AbstractButtonComponent
    {
        public RatingAction Action;

        /// <summary>
        /// Starts the on touch start.
        /// </summary>
        protected override void HandleOnTouchStart()
        {
            // Add Shrink Component:
            if (this.gameObject.GetComponent<ShrinkComponent>() == null)
            {
                this.gameObject.AddComponent<ShrinkComponent>();
            }
        }
        
        /// <summary>
        /// Starts the on touch end.
        /// </summary>
        protected override void HandleOnTouchEnd()
        {
            // Save Action to service:
            if (this.Action != RatingAction.Undefined)
            {
                RatingActionService.SetAction(this.Action);
            }
        }

        /// <summary>
        /// Starts the on event post.
        /// </summary>
        protected override void HandleOnEventPost()
        {
            base.HandleOnEventPost();

            GoogleAnalyticsService.Instance().LogEvent(EventCategories.Statistic, EventActions.RatingDialog, this.Name);
        }
    }
}
