/*
 * Calls public service helpers directly. Tests that need the booted program and its
 * ServiceContainer object build a Game; the position and screen helpers are called with no game at
 * all. Side effects are checked in three places: the Game's log list (vibration), PlayerPrefs
 * (stored settings) and Time.frameCount (the frame-rate caps). Game and the services share static
 * state, which is why Game.cs turns off parallel test runs.
 */
using Assets.Scripts.Common.Enumerations;
using Assets.Scripts.Common.Services;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The public helpers that the scenes do not call.
    /// </summary>
    public class HelperTests
    {
        [Fact]
        public void EffectsServiceSetsTheSoundAndMusicSettings()
        {
            using (var game = new Game())
            {
                // The AudioSource is fetched once, before any toggle, so the same source is read
                // after each change.
                var music = GameObject.FindGameObjectWithTag("ServiceContainer").GetComponent<AudioSource>();
                game.Wait(0.1f);

                EffectsService.DisableSound();
                // Settings are stored in PlayerPrefs as the strings "True" and "False", so the raw
                // read checks the stored form as well as the service getter.
                Assert.Equal("False", PlayerPrefs.GetString("SoundEnabled"));
                Assert.False(PlayerSettingsService.IsSoundEnabled());
                EffectsService.EnableSound();
                Assert.True(PlayerSettingsService.IsSoundEnabled());

                EffectsService.DisableMusic();
                // A 60 fps frame is run so the music change takes effect before isPlaying is read.
                game.Wait(1f / 60);
                Assert.False(music.isPlaying);
                EffectsService.EnableMusic();
                game.Wait(1f / 60);
                Assert.True(music.isPlaying);
                Assert.Equal("True", PlayerPrefs.GetString("MusicEnabled"));
            }
        }

        [Fact]
        public void PositionRunsFromTopToBottom()
        {
            // Indexed by the enum's integer value. The loop assumes the members from Undefined to
            // Bottom are numbered 0 to 5: Undefined gives 0, then Top 5, 2.5, 0, -2.5 and Bottom
            // -5, a step of 2.5. Each value is checked as the x of the result.
            var expected = new[] { 0f, 5f, 2.5f, 0f, -2.5f, -5f };
            for (var alignment = HorizontalAlignment.Undefined; alignment <= HorizontalAlignment.Bottom; alignment++)
            {
                Assert.Equal(new Vector3(expected[(int)alignment], 0), PositionService.GetPosition(alignment, VerticalAlignment.Left));
            }
        }

        [Fact]
        public void DeviceHelpersAnswerThroughTheDevice()
        {
            using (var game = new Game())
            {
                // This is the same version string the menu shows in VersionText.
                Assert.Equal("1.0.36", AndroidApiService.GetVersionName());
                Assert.Equal(Application.identifier, AndroidApiService.GetPackageName());

                DeviceService.Vibrate();
                Assert.True(game.Logged("Vibrate"));

                // SetMinimum caps play at 5 frames per second of game time and SetMaximum at 60.
                // Counting frames over one second of waiting shows each cap.
                FpsService.SetMinimum();
                var frame = Time.frameCount;
                game.Wait(1);
                Assert.Equal(5, Time.frameCount - frame);

                FpsService.SetMaximum();
                frame = Time.frameCount;
                game.Wait(1);
                Assert.Equal(60, Time.frameCount - frame);
            }
        }

        [Fact]
        public void SignOutTurnsAutoSignInOffSoTheNextStartDoesNotSignIn()
        {
            using (var game = new Game())
            {
                // After PlayerPrefs are cleared the boot signs in. SignOut ends the session and
                // also turns off the stored auto sign-in flag, so the restart stays in MenuScene
                // without signing in.
                Assert.True(GooglePlayGamesService.IsSignIn());
                GooglePlayGamesService.SignOut();
                Assert.False(GooglePlayGamesService.IsSignIn());
                Assert.False(GooglePlayGamesService.IsGooglePlayAutoSignIn);

                game.Logs.Clear();
                game.Restart();
                Assert.Equal("MenuScene", game.Scene);
                Assert.False(game.Logged("Play Games: signed in"));
                Assert.False(GooglePlayGamesService.IsSignIn());
            }

            // Outside a running game, the factory returns a DummyClient here.
            var client = PlayGamesClientFactory.GetPlatformPlayGamesClient(new PlayGamesClientConfiguration.Builder().Build());
            Assert.Equal(typeof(DummyClient), client.GetType());
        }

        [Fact]
        public void ScreenCornersFitThePortraitScreen()
        {
            // Half-width 2.8125 against half-height 5 gives a ratio of 0.5625, which is 9 to 16, a
            // portrait screen.
            Assert.Equal(new Vector3(0, 0), ScreenService.GetCenter());
            Assert.Equal(new Vector3(-2.8125f, 5), ScreenService.GetLeftTop());
            Assert.Equal(new Vector3(2.8125f, 5), ScreenService.GetRightTop());
            Assert.Equal(new Vector3(-2.8125f, 0), ScreenService.GetLeftCenter());
            Assert.Equal(new Vector3(0, -5), ScreenService.GetCenterBottom());
            Assert.Equal(new Vector3(-2.8125f, -5), ScreenService.GetLeftBottom());
            Assert.Equal(new Vector3(2.8125f, -5), ScreenService.GetRightBottom());
        }
    }
}
