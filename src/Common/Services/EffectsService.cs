namespace Assets.Scripts.Common.Services
{
    public static class EffectsService
    {
        public static void EnableSound()
        {
        }

        public static void DistableSound()
        {
        }

        public static void EnableMusic()
        {
        }

        public static void DisableMusic()
        {
        }
    }
}
