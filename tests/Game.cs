using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using Assets.Scripts.Common.Services;
using Stubs;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Starts the game afresh from BootstrapScene, as the player does, and keeps what it logs.
    /// </summary>
    public sealed class Game : IDisposable
    {
        public readonly List<string> Logs = new List<string>();
        public readonly Player Player = new Player(TextWriter.Null, false);

        public Game(bool isTutorialCompleted = true)
        {
            HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:9");
            PlayerPrefs.DeleteAll();
            PlayerSettingsService.SetEnableSound(true);
            PlayerSettingsService.SetEnableMusic(true);
            PlayerSettingsService.SetTutorialCompleted(isTutorialCompleted);
            EmptyQueue();

            Application.logMessageReceived += this.OnLog;
            this.Restart();
        }

        /// <summary>
        /// Drops the posts that an earlier game left in the static queue.
        /// </summary>
        public static void EmptyQueue()
        {
            while (HttpQueueService.Pop() != null)
            {
                HttpQueueService.Remove(HttpQueueService.Pop());
            }
        }

        public string Scene
        {
            get { return Host.Scene; }
        }

        /// <summary>
        /// Starts the program again, with the settings that it has stored.
        /// </summary>
        public void Restart()
        {
            this.Player.Start();
            this.Wait(0.1f);
        }

        /// <summary>
        /// Opens a scene as the scripts do, with the services that BootstrapScene keeps.
        /// </summary>
        public void Open(string scene)
        {
            SceneManager.LoadScene(scene);
            this.Wait(0.02f);
        }

        public void Wait(float seconds)
        {
            this.Player.Wait(seconds);
        }

        /// <summary>
        /// Runs frames until the condition holds, for at most the given seconds of game time.
        /// </summary>
        public void WaitUntil(Func<bool> condition, float seconds = 10f)
        {
            for (var elapsed = 0f; condition() == false; elapsed += Time.deltaTime)
            {
                Assert.True(elapsed < seconds, "timed out");
                this.Player.Wait(Time.deltaTime);
            }
        }

        public void Tap(float x, float y)
        {
            this.Player.Tap(x, y);
        }

        public void Escape()
        {
            this.Player.PressEscape();
        }

        public GameObject Find(string name)
        {
            return GameObject.Find(name);
        }

        public string Text(string name)
        {
            return this.Find(name).GetComponent<UnityEngine.UI.Text>().text;
        }

        public bool Logged(string text)
        {
            return this.Logs.Any(o => o.Contains(text));
        }

        public void Dispose()
        {
            Application.logMessageReceived -= this.OnLog;
        }

        private void OnLog(string message, string stack, LogType type)
        {
            this.Logs.Add(message);
        }
    }
}
