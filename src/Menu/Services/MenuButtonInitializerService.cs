/*
 * Shows and hides the menu buttons through AbstractInitializerService, using the layouts from
 * MenuButtonConfiguration. The sound and music buttons each come in enabled and disabled variants
 * at one position, and the variant shown is the one matching PlayerSettingsService.
 */
using Assets.Scripts.Common.Models;
using Assets.Scripts.Common.Services;
using Assets.Scripts.Menu.Constants;
using Assets.Scripts.Menu.Enumerations;
using UnityEngine;

namespace Assets.Scripts.Menu.Services
{
    public class MenuButtonInitializerService : AbstractInitializerService
    {
        public MenuButtonInitializerService()
        {
        }

        #region Initialization

        /// <summary>
        /// The toggle calls choose the sound and music variants from the stored settings, so Show
        /// needs no separate choice for them.
        /// </summary>
        public static void Show()
        {
            AbstractInitializerService.Show(MenuButtonConfiguration.Play);
            AbstractInitializerService.Show(MenuButtonConfiguration.Achievements);
            AbstractInitializerService.Show(MenuButtonConfiguration.Leaderboards);

            ToggleSound();
            ToggleMusic();
        }

        /// <summary>
        /// Both variants of each toggle are hidden, because which one is visible depends on the
        /// setting at that moment.
        /// </summary>
        public static void Hide()
        {
            AbstractInitializerService.Hide(MenuButtonConfiguration.Play);
            AbstractInitializerService.Hide(MenuButtonConfiguration.Achievements);
            AbstractInitializerService.Hide(MenuButtonConfiguration.Leaderboards);
            AbstractInitializerService.Hide(MenuButtonConfiguration.SoundEnabled);
            AbstractInitializerService.Hide(MenuButtonConfiguration.MusicEnabled);
            AbstractInitializerService.Hide(MenuButtonConfiguration.SoundDisabled);
            AbstractInitializerService.Hide(MenuButtonConfiguration.MusicDisabled);
        }

        #endregion

        #region Toggle

        /// <summary>
        /// Does not flip the setting; it brings the buttons in line with the stored value, so
        /// callers must change the setting first. The variant that matches is shown and the other
        /// is hidden.
        /// </summary>
        public static void ToggleSound()
        {
            if (PlayerSettingsService.IsSoundEnabled())
            {
                AbstractInitializerService.Show(MenuButtonConfiguration.SoundEnabled);
                AbstractInitializerService.Hide(MenuButtonConfiguration.SoundDisabled);
            }
            else
            {
                AbstractInitializerService.Show(MenuButtonConfiguration.SoundDisabled);
                AbstractInitializerService.Hide(MenuButtonConfiguration.SoundEnabled);
            }
        }

        public static void ToggleMusic()
        {
            if (PlayerSettingsService.IsMusicEnabled())
            {
                AbstractInitializerService.Show(MenuButtonConfiguration.MusicEnabled);
                AbstractInitializerService.Hide(MenuButtonConfiguration.MusicDisabled);
            }
            else
            {
                AbstractInitializerService.Show(MenuButtonConfiguration.MusicDisabled);
                AbstractInitializerService.Hide(MenuButtonConfiguration.MusicEnabled);
            }
        }

        #endregion
    }
}
