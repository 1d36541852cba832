// Stand-in for the Unity player: it loads BootstrapScene and plays the commands that it is given.
namespace Stubs
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using UnityEngine;

    public class Player
    {
        private readonly TextWriter output;
        private readonly bool isRealTime;

        /// <summary>
        /// In real time each frame lasts as long as its frame time, as on a device.
        /// </summary>
        public Player(TextWriter output, bool isRealTime)
        {
            this.output = output;
            this.isRealTime = isRealTime;
        }

        public void Start()
        {
            Host.Start("BootstrapScene");
        }

        /// <summary>
        /// Runs one command: wait S, tap X Y, key escape or screen.
        /// </summary>
        public void Run(string line)
        {
            var words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            float x, y;

            if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x))
            {
                this.Wait(x);
            }
            else if (words.Length == 3 && words[0] == "tap" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
            {
                this.Tap(x, y);
            }
            else if (words.Length == 2 && words[0] == "key" && words[1] == "escape")
            {
                this.PressEscape();
            }
            else if (words.Length == 1 && words[0] == "screen")
            {
                this.PrintScreen();
            }
            else if (words.Length > 0)
            {
                this.output.WriteLine("commands: wait S | tap X Y | key escape | screen");
            }
        }

        public void Wait(float seconds)
        {
            var elapsed = 0f;
            while (elapsed < seconds - 0.0001f && Host.IsQuit == false)
            {
                elapsed += Time.deltaTime;
                this.Step();
            }
        }

        /// <summary>
        /// Presses at a world point for one frame and releases on the next one.
        /// </summary>
        public void Tap(float x, float y)
        {
            Host.Press(Camera.main.WorldToScreenPoint(new Vector3(x, y)));
            this.Step();
            this.Step();
        }

        public void PressEscape()
        {
            Host.PressKey(KeyCode.Escape);
            this.Step();
        }

        public void PrintScreen()
        {
            this.output.WriteLine("scene " + Host.Scene);

            foreach (var gameObject in Host.World)
            {
                var line = "  " + gameObject.name + " " + gameObject.transform.position;
                var scale = gameObject.transform.localScale.x;
                var text = gameObject.GetComponent<UnityEngine.UI.Text>();
                var audio = gameObject.GetComponent<AudioSource>();

                if (Math.Abs(scale - 1f) > 0.005f)
                {
                    line += string.Format(CultureInfo.InvariantCulture, " scale {0:0.00}", scale);
                }

                if (text != null)
                {
                    line += " text \"" + text.text + "\"";
                }

                if (audio != null)
                {
                    line += audio.isPlaying ? " audio playing" : " audio stopped";
                }

                this.output.WriteLine(line);
            }

            this.output.WriteLine("gui:");
            foreach (var text in Host.Gui.Split('\n').Where(o => o.Trim().Length > 0))
            {
                this.output.WriteLine("  " + text.TrimEnd());
            }
        }

        private void Step()
        {
            Host.Step();

            if (this.isRealTime)
            {
                Thread.Sleep((int)(Time.deltaTime * 1000));
            }
        }
    }
}
