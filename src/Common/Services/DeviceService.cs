/*
 * Wraps Unity's Handheld.Vibrate to vibrate the device once.
 */
namespace Assets.Scripts.Common.Services
{
    using UnityEngine;

    public static class DeviceService
    {
        public static void Vibrate()
        {
            Handheld.Vibrate();
        }
    }
}
