/*
 * Holds the single pending menu action for all callers. The first SetAction after a reset wins and
 * locks out later calls until ResetAction, which also keeps the handled action as the previous
 * one.
 */
using Assets.Scripts.Menu.Enumerations;
using System;

namespace Assets.Scripts.Menu.Services
{
    public static class MenuActionService
    {
        private static MenuAction currentAction;
        private static MenuAction previousAction;
        private static Boolean isLocked;

        #region Action

        /// <summary>
        /// Clears both actions but leaves the lock unchanged.
        /// </summary>
        public static void InitializeAction()
        {
            previousAction = MenuAction.Undefined;
            currentAction = MenuAction.Undefined;
        }

        public static void ResetAction()
        {
            previousAction = currentAction;
            currentAction = MenuAction.Undefined;

            isLocked = false;
        }

        public static void SetAction(MenuAction action)
        {
            if (isLocked)
            {
                return;
            }

            isLocked = true;

            currentAction = action;
        }

        public static MenuAction GetAction()
        {
            return currentAction;
        }

        public static MenuAction GetPreviousAction()
        {
            return previousAction;
        }

        #endregion
    }
}
