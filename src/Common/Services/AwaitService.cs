namespace Assets.Scripts.Common.Services
{
    using System.Collections.Generic;
    using UnityEngine;

    /// <summary>
    /// Keyed repeating timers driven by Time.time. Start records the current time and a delay under
    /// a key. IsReady becomes true once more than the delay has passed, and it then resets the
    /// start time so it fires again after another full delay.
    /// </summary>
    public static class AwaitService
    {
        static readonly Dictionary<string, float> Lasts = new Dictionary<string, float>();
        static readonly Dictionary<string, float> Delays = new Dictionary<string, float>();

        public static bool IsStarted(string key)
        {
            var lasts = Lasts.ContainsKey(key);
            var delays = Delays.ContainsKey(key);

            var returned = lasts && delays;
            return returned;
        }

        public static void Start(string key, float delay)
        {
            Lasts[key] = Time.time;
            Delays[key] = delay;
        }

        public static void Clear(string key)
        {
            Lasts.Remove(key);
            Delays.Remove(key);
        }

        public static bool IsReady(string key)
        {
            // Throws KeyNotFoundException for a key that was never started or was cleared.
            // Example: Start("a", 2) at 10 s gives false at 11.5 s, true at 12.1 s, and the next
            // true after 14.1 s.
            var last = Lasts[key];
            var delay = Delays[key];

            var current = Time.time;
            var elapsed = current - last;

            var returned = elapsed > delay;
            if (returned == false)
            {
                return false;
            }

            Lasts[key] = current;
            return true;
        }
    }
}
