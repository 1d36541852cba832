/*
 * Runs the rating dialog as a state machine with three steps: enjoyment, rating and feedback. Each
 * step passes through moving in, idle and moving out. A processor returns its input state to wait,
 * or another state to move on. Moving-in states wait until no AppearComponent remains. Idle states
 * wait for RatingActionService to hold an action and then hide all buttons, and moving-out states
 * wait until no DisappearComponent remains before acting on that action. Declining enjoyment leads
 * to feedback and accepting it leads to rating; either choice in those steps may open a link
 * before the reload scene is loaded.
 */
using Assets.Scripts.Common.Components;
using Assets.Scripts.Common.Constants;
using Assets.Scripts.Common.Services;
using Assets.Scripts.Rating.Constants;
using Assets.Scripts.Rating.Enumerations;

using UnityEngine.SceneManagement;

namespace Assets.Scripts.Rating.Services
{
    public sealed class RatingStateService : AbstractStateService<RatingState>
    {
        public RatingStateService()
        {
            this.Register(RatingState.Undefined, this.ProcessUndefined);
            this.Register(RatingState.Initialize, this.ProcessInitialize);
            this.Register(RatingState.EnjoymentMovingIn, this.ProcessEnjoymentMovingIn);
            this.Register(RatingState.EnjoymentIdle, this.ProcessEnjoymentIdle);
            this.Register(RatingState.EnjoymentMovingOut, this.ProcessEnjoymentMovingOut);
            this.Register(RatingState.RatingMovingIn, this.ProcessRatingMovingIn);
            this.Register(RatingState.RatingIdle, this.ProcessRatingIdle);
            this.Register(RatingState.RatingMovingOut, this.ProcessRatingMovingOut);
            this.Register(RatingState.FeedbackMovingIn, this.ProcessFeedbackMovingIn);
            this.Register(RatingState.FeedbackIdle, this.ProcessFeedbackIdle);
            this.Register(RatingState.FeedbackMovingOut, this.ProcessFeedbackMovingOut);
        }

        #region StateProcessor

        private RatingState ProcessUndefined(RatingState state)
        {
            GoogleAnalyticsService.Instance().LogScreen("Rating");

            return RatingState.Initialize;
        }

        private RatingState ProcessInitialize(RatingState state)
        {
            // The text key is set right after the buttons, so the prompt and the enjoyment pair
            // change together. RatingTextComponent localizes the key.
            RatingButtonService.ShowEnjoymentButtons();
            RatingTextService.Set(RatingTexts.EnjoymentText);

            return RatingState.EnjoymentMovingIn;
        }

        private RatingState ProcessEnjoymentMovingIn(RatingState state)
        {
            if (RatingQueryService.IsExists<AppearComponent>())
            {
                return state;
            }

            return RatingState.EnjoymentIdle;
        }

        private RatingState ProcessEnjoymentIdle(RatingState state)
        {
            // The lock set by the first SetAction means the action read here is the first one
            // recorded. Later presses cannot replace it until ResetAction runs.
            if (RatingActionService.GetAction() == RatingAction.Undefined)
            {
                return state;
            }

            // HideButtons covers all six buttons, so whichever pair is on screen is hidden.
            RatingButtonService.HideButtons();

            return RatingState.EnjoymentMovingOut;
        }

        private RatingState ProcessEnjoymentMovingOut(RatingState state)
        {
            if (RatingQueryService.IsExists<DisappearComponent>())
            {
                return state;
            }

            if (RatingActionService.GetAction() == RatingAction.EnjoymentCancel)
            {
                // ResetAction runs before the next pair is shown. This clears the lock so the new
                // buttons can record a fresh choice.
                RatingActionService.ResetAction();
                RatingButtonService.ShowFeedbackButtons();
                RatingTextService.Set(RatingTexts.FeedbackText);

                return RatingState.FeedbackMovingIn;
            }

            if (RatingActionService.GetAction() == RatingAction.EnjoymentAccept)
            {
                RatingActionService.ResetAction();
                RatingButtonService.ShowRatingButtons();
                RatingTextService.Set(RatingTexts.RatingText);

                return RatingState.RatingMovingIn;
            }

            // Any other action, such as one from a rating or feedback button, matches neither
            // branch and leaves the machine in this state.
            return state;
        }

        private RatingState ProcessRatingMovingIn(RatingState state)
        {
            // This check uses the same scene-wide AppearComponent query as the other steps, so any
            // appearing interface element holds this state.
            if (RatingQueryService.IsExists<AppearComponent>())
            {
                return state;
            }

            return RatingState.RatingIdle;
        }

        private RatingState ProcessRatingIdle(RatingState state)
        {
            if (RatingActionService.GetAction() == RatingAction.Undefined)
            {
                return state;
            }

            RatingButtonService.HideButtons();

            return RatingState.RatingMovingOut;
        }

        private RatingState ProcessRatingMovingOut(RatingState state)
        {
            if (RatingQueryService.IsExists<DisappearComponent>())
            {
                return state;
            }

            if (RatingActionService.GetAction() == RatingAction.RatingCancel)
            {
                RatingActionService.ResetAction();

                // SceneManager.LoadScene takes effect on the following frame, so the state
                // returned below still applies for the rest of this one.
                SceneManager.LoadScene(Scenes.ReloadScene);
            }

            // The branch above resets the action to Undefined, so at most one of these two
            // branches runs per call.
            if (RatingActionService.GetAction() == RatingAction.RatingAccept)
            {
                RatingActionService.ResetAction();
                RatingLinkService.OpenMarket();

                SceneManager.LoadScene(Scenes.ReloadScene);
            }

            return state;
        }

        private RatingState ProcessFeedbackMovingIn(RatingState state)
        {
            if (RatingQueryService.IsExists<AppearComponent>())
            {
                return state;
            }

            return RatingState.FeedbackIdle;
        }

        private RatingState ProcessFeedbackIdle(RatingState state)
        {
            if (RatingActionService.GetAction() == RatingAction.Undefined)
            {
                return state;
            }

            RatingButtonService.HideButtons();

            return RatingState.FeedbackMovingOut;
        }

        private RatingState ProcessFeedbackMovingOut(RatingState state)
        {
            if (RatingQueryService.IsExists<DisappearComponent>())
            {
                return state;
            }

            if (RatingActionService.GetAction() == RatingAction.FeedbackCancel)
            {
                RatingActionService.ResetAction();

                SceneManager.LoadScene(Scenes.ReloadScene);
            }

            // As in the rating step, ResetAction above leaves the action Undefined, so a cancel
            // never also opens the feedback page.
            if (RatingActionService.GetAction() == RatingAction.FeedbackAccept)
            {
                RatingActionService.ResetAction();
                RatingLinkService.OpenFeedback();

                SceneManager.LoadScene(Scenes.ReloadScene);
            }

            return state;
        }

        #endregion
    }
}
