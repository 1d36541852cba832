/*
 * Sound and music toggles that only persist a flag through PlayerSettingsService. MusicComponent
 * polls the music flag every frame, so playback stops or resumes on the next frame.
 */
namespace Assets.Scripts.Common.Services
{
    public static class EffectsService
    {
        public static void EnableSound()
        {
            PlayerSettingsService.SetEnableSound(true);
        }

        public static void DisableSound()
        {
            PlayerSettingsService.SetEnableSound(false);
        }

        public static void EnableMusic()
        {
            PlayerSettingsService.SetEnableMusic(true);
        }

        public static void DisableMusic()
        {
            PlayerSettingsService.SetEnableMusic(false);
        }
    }
}
