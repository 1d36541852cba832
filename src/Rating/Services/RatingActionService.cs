/*
 * Holds the single rating action chosen by a button press. The first SetAction sets a lock, and
 * later calls are ignored until ResetAction clears both the action and the lock. InitializeAction
 * clears only the action and leaves the lock as it is.
 */
using Assets.Scripts.Rating.Enumerations;

namespace Assets.Scripts.Rating.Services
{
    public static class RatingActionService
    {
        static RatingAction currentAction;

        static bool isLocked;

        public static void InitializeAction()
        {
            currentAction = RatingAction.Undefined;
        }

        public static void ResetAction()
        {
            currentAction = RatingAction.Undefined;
            isLocked = false;
        }

        public static void SetAction(RatingAction action)
        {
            if (isLocked)
            {
                return;
            }

            isLocked = true;

            currentAction = action;
        }

        public static RatingAction GetAction()
        {
            return currentAction;
        }
    }
}
