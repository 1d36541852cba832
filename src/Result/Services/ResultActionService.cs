/*
 * Keeps the result screen's pending button action in static fields. SetAction accepts only the
 * first action until ResetAction unlocks it. ResetAction also moves the current action to
 * previous, so it is still available at the deinitialize step.
 */
using Assets.Scripts.Result.Enumerations;
using UnityEngine;

namespace Assets.Scripts.Result.Services
{
    class ResultActionService
    {
        /// <summary>
        /// The action waiting to be processed; Undefined means none is pending.
        /// </summary>
        static ResultAction currentAction;
        /// <summary>
        /// The last action that was processed, read by ResultActionExecutionService.Execute.
        /// </summary>
        static ResultAction previousAction;

        static bool isLocked;

        public ResultActionService()
        {
        }

        public static void InitializeAction()
        {
            previousAction = ResultAction.Undefined;
            currentAction = ResultAction.Undefined;
        }

        public static void ResetAction()
        {
            previousAction = currentAction;
            currentAction = ResultAction.Undefined;
            isLocked = false;
        }

        public static void SetAction(ResultAction action)
        {
            // Once an action is set, further taps are dropped until ResetAction runs, so a double
            // tap cannot replace the first choice.
            if (isLocked)
            {
                return;
            }

            isLocked = true;

            currentAction = action;
        }

        public static ResultAction GetAction()
        {
            return currentAction;
        }

        public static ResultAction GetPreviousAction()
        {
            return previousAction;
        }
    }
}
