/*
 * Runs the result screen as a state machine. Each registered handler receives the current state
 * and returns the next one, and ResultManagerCompontent ticks it every frame. Undefined logs the
 * screen view, PostScore reports the results, and Idle waits for a button action, which Action
 * then dispatches. The advert states wait on the shared ad status, and the deinitialize states
 * lead to the scene load. A handler that returns its incoming state keeps the machine where it is
 * for another frame.
 */
using Assets.Scripts.Common.Services;
using Assets.Scripts.Result.Enumerations;

namespace Assets.Scripts.Result.Services
{
    public sealed class ResultStateService : AbstractStateService<ResultState>
    {
        public ResultStateService()
        {
            Register(ResultState.Undefined, this.ProcessUndefined);
            Register(ResultState.PostScore, this.ProcessPostScore);
            Register(ResultState.Idle, this.ProcessIdle);
            Register(ResultState.Action, this.ProcessAction);
            Register(ResultState.AdvertBegin, this.ProcessAdvertBegin);
            Register(ResultState.AdvertEnd, this.ProcessAdvertEnd);
            Register(ResultState.DeinitializeBegin, this.ProcessDeinitializeBegin);
            Register(ResultState.DeinitializeEnd, this.ProcessDeinitializeEnd);
        }

        private ResultState ProcessUndefined(ResultState state)
        {
            GoogleAnalyticsService.Instance().LogScreen("Result");
            // The analytics screen log happens once, because the next state is always PostScore.
            return ResultState.PostScore;
        }

        private ResultState ProcessPostScore(ResultState state)
        {
            ResultScoreService.Update();
            // PostScore lasts a single frame, so scores are posted once per visit to the screen.
            return ResultState.Idle;
        }

        private ResultState ProcessIdle(ResultState state)
        {
            if (ResultActionService.GetAction() == ResultAction.Undefined)
            {
                // The machine stays in Idle until a button sets an action through
                // ResultActionService.
                return state;
            }

            return ResultState.Action;
        }

        private ResultState ProcessAction(ResultState state)
        {
            return ResultActionExecutionService.Process();
        }

        private ResultState ProcessAdvertBegin(ResultState state)
        {
            // Any end status stops the wait. Until then Queue is called every frame, but it only
            // changes Undefined or Idle, so the component sees Queued just once.
            if
                (
                    ResultAdvertService.GetStatus() == ResultAdStatus.Finished ||
                    ResultAdvertService.GetStatus() == ResultAdStatus.Skipped ||
                    ResultAdvertService.GetStatus() == ResultAdStatus.Failed
                )
            {
                return ResultState.AdvertEnd;
            }

            ResultAdvertService.Queue();

            return state;
        }

        private ResultState ProcessAdvertEnd(ResultState state)
        {
            if (ResultAdvertService.GetStatus() == ResultAdStatus.Finished)
            {
                LoggerService.Log("Finished");
            }

            if (ResultAdvertService.GetStatus() == ResultAdStatus.Skipped)
            {
                LoggerService.Log("Skipped");
            }

            if (ResultAdvertService.GetStatus() == ResultAdStatus.Failed)
            {
                LoggerService.Log("Failed");
            }

            // Resetting to Undefined lets a later ad cycle be queued again.
            ResultAdvertService.Reset();

            return ResultState.DeinitializeBegin;
        }

        private ResultState ProcessDeinitializeBegin(ResultState state)
        {
            // This state passes straight through, adding one frame before the scene load.
            return ResultState.DeinitializeEnd;
        }

        private ResultState ProcessDeinitializeEnd(ResultState state)
        {
            // Execute reads the previous action; for Play it loads the rating or reload scene.
            ResultActionExecutionService.Execute();

            return ResultState.IdleEnd;
        }
    }
}
