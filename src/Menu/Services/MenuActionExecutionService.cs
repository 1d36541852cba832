/*
 * Acts on the action a menu button stored. Process handles the action, returns the next menu
 * state, and then moves the action into the previous slot. Play only changes the state here.
 * Execute later returns Done and, if the previous action was Play, loads the reload scene.
 */
using Assets.Scripts.Common.Constants;
using Assets.Scripts.Common.Services;
using Assets.Scripts.Menu.Enumerations;
using UnityEngine.SceneManagement;

namespace Assets.Scripts.Menu.Services
{
    public static class MenuActionExecutionService
    {
        #region Process

        public static MenuState Process()
        {
            MenuAction menuAction = MenuActionService.GetAction();
            // With no action, or one that needs no state change, the menu stays Idle.
            MenuState result = MenuState.Idle;

            switch (menuAction)
            {
                case MenuAction.Play:
                    {
                        result = MenuState.Deinitialize;
                    } break;

                case MenuAction.Achievements:
                    {
                        // When the player is not signed in, the press only starts sign-in; the
                        // achievements are not shown by this press.
                        if (GooglePlayGamesService.IsSignIn())
                        {
                            GooglePlayGamesService.ShowAchievements();
                        }
                        else
                        {
                            GooglePlayGamesService.SignIn();
                        }
                    } break;

                case MenuAction.Leaderboards:
                    {
                        if (GooglePlayGamesService.IsSignIn())
                        {
                            GooglePlayGamesService.ShowLeaderboards();
                        }
                        else
                        {
                            GooglePlayGamesService.SignIn();
                        }
                    } break;

                case MenuAction.SoundEnable:
                    {
                        // The setting is stored first, so ToggleSound, which reads it, shows the
                        // matching button.
                        PlayerSettingsService.SetEnableSound(true);

                        MenuButtonInitializerService.ToggleSound();
                    } break;

                case MenuAction.SoundDisable:
                    {
                        PlayerSettingsService.SetEnableSound(false);

                        MenuButtonInitializerService.ToggleSound();
                    } break;

                case MenuAction.MusicEnable:
                    {
                        PlayerSettingsService.SetEnableMusic(true);

                        MenuButtonInitializerService.ToggleMusic();
                    } break;

                case MenuAction.MusicDisable:
                    {
                        PlayerSettingsService.SetEnableMusic(false);

                        MenuButtonInitializerService.ToggleMusic();
                    } break;
            }

            // Runs for every action, including Undefined. It moves the current action into the
            // previous slot and unlocks input, so a call with nothing pending overwrites a stored
            // Play with Undefined before Execute can see it.
            MenuActionService.ResetAction();

            return result;
        }

        #endregion

        #region Execute

        public static MenuState Execute()
        {
            // Relies on Process having stored Play as the previous action. Any other value simply
            // ends with Done.
            MenuAction previousMenuAction = MenuActionService.GetPreviousAction();
            MenuState result = MenuState.Done;

            if (previousMenuAction == MenuAction.Play)
            {
                SceneManager.LoadScene(Scenes.ReloadScene);
            }

            return result;
        }

        #endregion
    }
}
