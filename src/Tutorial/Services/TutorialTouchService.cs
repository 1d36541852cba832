/*
 * One static flag gating tutorial progress: Allow sets it, Disallow clears it, and it starts false
 * until the first Allow.
 */
namespace Assets.Scripts.Tutorial.Services
{
    public static class TutorialTouchService
    {
        private static bool isTouchAllowed;

        public static void Allow()
        {
            isTouchAllowed = true;
        }

        public static void Disallow()
        {
            isTouchAllowed = false;
        }

        public static bool IsAllowed()
        {
            return isTouchAllowed;
        }
    }
}
