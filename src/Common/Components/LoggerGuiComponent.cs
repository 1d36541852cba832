/*
 * Shows recent Unity log messages on screen. When Enabled, it hooks Application.logMessageReceived
 * and stores each message keyed by its arrival time. OnGUI draws all stored messages in time order
 * in a text area and drops those older than five seconds.
 */
namespace Assets.Scripts.Common.Components
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using UnityEngine;

    public class LoggerGuiComponent : MonoBehaviour
    {
        private const int LogDuration = 5000; // in ms

        public bool Enabled;
        private readonly Dictionary<DateTime, string> logHistory = new Dictionary<DateTime, string>();

        public void OnEnable()
        {
            // Enabled is checked only when the component is enabled; setting it true later
            // subscribes only after a disable and re-enable.
            if (this.Enabled == false)
            {
                return;
            }

            Application.logMessageReceived += this.OnLogMessageReceived;
        }

        public void OnDisable()
        {
            Application.logMessageReceived -= this.OnLogMessageReceived;
        }

        public void OnLogMessageReceived(string message, string stack, LogType type)
        {
            if (this.Enabled == false)
            {
                return;
            }

            var time = DateTime.Now;
            // Two messages in the same clock tick would collide as keys, so the time is moved
            // forward one tick at a time until the key is free.
            while (this.logHistory.ContainsKey(time))
            {
                time = time.AddTicks(1);
            }

            this.logHistory.Add(time, message);
        }

        public void OnGUI()
        {
            var now = DateTime.Now;
            // Copying the keys to a list lets entries be removed from the dictionary inside the
            // loop.
            var logs = this.logHistory.Keys.OrderBy(o => o).ToList();

            var sb = new StringBuilder();
            for (int index = 0; index < logs.Count; index++)
            {
                var time = logs[index];

                var message = this.logHistory[time];
                if ((now - time).TotalMilliseconds > LogDuration)
                {
                    // An expired message is still drawn this frame and is gone from the next one.
                    this.logHistory.Remove(time);
                }

                sb.AppendLine(message);
            }

            if (sb.Length > 0)
            {
                GUI.skin.textArea.fontSize = 25;
                GUI.TextArea(new Rect(5, 5, Screen.width - 5, 300), sb.ToString());
            }
        }
    }
}
