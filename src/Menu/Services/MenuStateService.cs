/*
 * Runs the menu screen as a state machine. The constructor registers one processor for each
 * MenuState, and each processor returns the next state, or returns its input unchanged to wait.
 * Undefined starts a new game session, logs the screen and shows the buttons. Initialize then
 * waits until no AppearComponent remains, and Idle waits until an action is recorded. Action takes
 * its next state from MenuActionExecutionService. Deinitialize hides the buttons, and Finalize
 * waits for disappear effects to finish before executing the action.
 */
using System;

using Assets.Scripts.Common.Components;
using Assets.Scripts.Common.Services;
using Assets.Scripts.Menu.Enumerations;

namespace Assets.Scripts.Menu.Services
{
    public sealed class MenuStateService : AbstractStateService<MenuState>
    {
        public MenuStateService()
        {
            this.Register(MenuState.Undefined, this.ProcessUndefined);
            this.Register(MenuState.Initialize, this.ProcessInitialize);
            this.Register(MenuState.Idle, this.ProcessIdle);
            this.Register(MenuState.Action, this.ProcessAction);
            this.Register(MenuState.Deinitialize, this.ProcessDeinitialize);
            this.Register(MenuState.Finalize, this.ProcessFinalize);
        }

        #region StateProcessor

        private MenuState ProcessUndefined(MenuState state)
        {
            GameSessionService.NewSession();
            GoogleAnalyticsService.Instance().LogScreen("Menu");
            MenuButtonInitializerService.Show();

            return MenuState.Initialize;
        }

        private MenuState ProcessInitialize(MenuState state)
        {
            if (MenuQueryService.IsExists<AppearComponent>())
            {
                return state;
            }

            return MenuState.Idle;
        }

        private MenuState ProcessIdle(MenuState state)
        {
            if (MenuActionService.GetAction() == MenuAction.Undefined)
            {
                return state;
            }

            return MenuState.Action;
        }

        private MenuState ProcessAction(MenuState state)
        {
            var result = MenuActionExecutionService.Process();

            return result;
        }

        private MenuState ProcessDeinitialize(MenuState state)
        {
            MenuButtonInitializerService.Hide();

            return MenuState.Finalize;
        }

        private MenuState ProcessFinalize(MenuState state)
        {
            if (MenuQueryService.IsExists<DisappearComponent>())
            {
                return state;
            }

            // This runs only after no DisappearComponent remains, so the chosen action takes
            // effect once the buttons have left the screen.
            var result = MenuActionExecutionService.Execute();

            return result;
        }

        #endregion
    }
}
