/*
 * Switches between a 5 and a 60 frames-per-second target. vSync is turned off first because Unity
 * ignores targetFrameRate while vSync is on.
 */
namespace Assets.Scripts.Common.Services
{
    using UnityEngine;

    public static class FpsService
    {
        public static void SetMinimum()
        {
            QualitySettings.vSyncCount = 0;
            Application.targetFrameRate = 5;
        }

        public static void SetMaximum()
        {
            QualitySettings.vSyncCount = 0;
            Application.targetFrameRate = 60;
        }
    }
}
