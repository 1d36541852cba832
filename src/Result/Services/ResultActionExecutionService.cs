/*
 * Handles a result-screen button press in two steps. Process runs in the Action state: it consumes
 * the pending action and, for Play, chooses either the advert path or teardown; any other action
 * leads back to Idle. Execute runs at the end of teardown and acts on the action Process consumed,
 * which ResetAction kept as the previous action.
 */
using Assets.Scripts.Common.Constants;
using Assets.Scripts.Rating.Services;
using Assets.Scripts.Result.Enumerations;
using UnityEngine.SceneManagement;

namespace Assets.Scripts.Result.Services
{
    public static class ResultActionExecutionService
    {
        public static ResultState Process()
        {
            ResultAction action = ResultActionService.GetAction();

            ResultState status = ResultState.Idle;

            switch (action)
            {
                case ResultAction.Play:
                    // DoShow decides from the session and level counters. For example, in session
                    // 2 after the third level it returns true and the advert states run.
                    status = ResultAdvertService.DoShow() ? ResultState.AdvertBegin : ResultState.DeinitializeBegin;
                    break;
            }

            // Clears the pending action and unlocks SetAction. The cleared value becomes the
            // previous action, which Execute reads later.
            ResultActionService.ResetAction();

            return status;
        }

        public static ResultState Execute()
        {
            ResultAction action = ResultActionService.GetPreviousAction();
            ResultState state = ResultState.DeinitializeEnd;

            switch (action)
            {
                case ResultAction.Play:
                    // RatingFlowService decides whether the rating scene comes before the level is
                    // reloaded.
                    string sceneName = RatingFlowService.DoShowRating() ? Scenes.RatingScene : Scenes.ReloadScene;
                    SceneManager.LoadScene(sceneName);
                    break;
            }

            return state;
        }
    }
}
