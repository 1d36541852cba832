/*
 * Boots the game from BootstrapScene through Game and walks the screens before a level: the first
 * start with sign-in and the tutorial, the menu buttons and sound toggles, the Play Games panels,
 * the difficulty choice and the Polish texts. Each test taps at world coordinates and waits game
 * time before it reads scene names, objects, texts and PlayerPrefs, since buttons and scene
 * changes take frames to act.
 */
using System.Globalization;
using Assets.Scripts.Common.Components;
using Assets.Scripts.Common.Services;
using Assets.Scripts.Level.Services;
using Assets.Scripts.Menu.Constants;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The start, the tutorial, the menu and the choice of difficulty, played from BootstrapScene.
    /// </summary>
    public class ScreenTests
    {
        [Fact]
        public void StartSignsInAndOpensTheTutorialOnTheFirstRunAndTheMenuOnceItIsDone()
        {
            // Game(false) marks the tutorial not done, so the boot opens TutorialScene. It signs
            // in because cleared preferences leave auto sign-in on.
            using (var game = new Game(false))
            {
                Assert.Equal("TutorialScene", game.Scene);
                Assert.True(game.Logged("Play Games: signed in"));
                Assert.True(GooglePlayGamesService.IsSignIn());

                PlayerSettingsService.SetTutorialCompleted(true);
                game.Restart();
                Assert.Equal("MenuScene", game.Scene);
            }
        }

        [Fact]
        public void StartGoesOnAtOnceWithoutSigningInWhileAutoSignInIsOff()
        {
            using (var game = new Game())
            {
                // Writing the raw preference as "False" before Player.Start gives the state a
                // sign-out leaves. A single frame then reaches MenuScene, so the boot does not
                // wait for a sign-in.
                PlayerPrefs.SetString("IsGooglePlayAutoSignIn", "False");
                game.Logs.Clear();
                game.Player.Start();
                game.Wait(1f / 60);

                Assert.Equal("MenuScene", game.Scene);
                Assert.False(game.Logged("Play Games: signed in"));
            }
        }

        [Fact]
        public void TutorialSwapsTheDotsThroughItsStepsAndPlayOpensTheLevel()
        {
            using (var game = new Game(false))
            {
                game.Wait(1);
                Assert.Equal("Tap the space between dots to swap them.", game.Text("TutorialText"));
                // Tapping the gap at y -2.5 swaps the two dots: pink moves to 1.25, then back to
                // -1.25. After that the two-dot step is removed and the three-dot step begins.
                game.Tap(0, -2.5f);
                game.Wait(1);
                Assert.Equal(1.25f, game.Find("PinkOfTwo").transform.position.x);
                Assert.Equal("Good! Tap it again.", game.Text("TutorialText"));

                game.Tap(0, -2.5f);
                game.Wait(0.3f);
                Assert.Equal(-1.25f, game.Find("PinkOfTwo").transform.position.x);
                game.Wait(1);
                Assert.Null(game.Find("PinkOfTwo"));
                Assert.Equal("Tap the space between left and center dot to swap them.", game.Text("TutorialText"));

                // The left gap at -1.25 swaps the left and centre dots. The tutorial only counts
                // as completed after the right gap at 1.25 makes the last swap.
                game.Tap(-1.25f, -2.5f);
                game.Wait(0.5f);
                Assert.Equal(0f, game.Find("PinkOfThree").transform.position.x);
                Assert.Equal(-2.5f, game.Find("BlueOfThree").transform.position.x);
                Assert.Equal("Tap the space between right and center dot to swap them.", game.Text("TutorialText"));
                Assert.False(PlayerSettingsService.IsTutorialCompleted());

                game.Tap(1.25f, -2.5f);
                game.Wait(0.5f);
                Assert.Equal(2.5f, game.Find("PinkOfThree").transform.position.x);
                Assert.Equal(0f, game.Find("YellowOfThree").transform.position.x);
                Assert.Equal("Great, now you are ready to play the real game!", game.Text("TutorialText"));
                Assert.True(PlayerSettingsService.IsTutorialCompleted());

                // The play button sits at y -4.5 and opens the level at once.
                game.Tap(0, -4.5f);
                Assert.Equal("LevelScene", game.Scene);
            }
        }

        [Fact]
        public void MenuShowsItsButtonsAndVersionPlayHidesThemAndEscapeQuits()
        {
            using (var game = new Game())
            {
                // After 1.5 seconds each menu button has grown to full scale.
                game.Wait(1.5f);
                Assert.Equal("1.0.36", game.Text("VersionText"));
                foreach (var name in new[] { "play", "achievements", "leaderboards", "sound_enabled", "music_enabled" })
                {
                    Assert.Equal(1f, game.Find("prefabs/menu/" + name).transform.localScale.x);
                }

                Assert.Null(AbstractInitializerService.Initialize(MenuButtonConfiguration.Play));

                // The session count is read before play so the later check can show that returning
                // to the menu starts no new session.
                var sessions = GameSessionService.SessionCount;
                Assert.NotEqual(System.Guid.Empty, GameSessionService.GetSessionId());

                // Play at (0, 1.25) makes the other buttons disappear, then opens ReloadScene
                // about a second later.
                game.Tap(0, 1.25f);
                game.Wait(0.1f);
                Assert.NotNull(game.Find("prefabs/menu/achievements").GetComponent<DisappearComponent>());
                game.Wait(1);
                Assert.Equal("ReloadScene", game.Scene);

                game.Escape();
                game.Wait(1.5f);
                Assert.Equal("MenuScene", game.Scene);
                Assert.Equal(sessions, GameSessionService.SessionCount);

                // Escape in the menu quits, which shows as Host.IsQuit.
                game.Escape();
                Assert.True(Host.IsQuit);
            }
        }

        [Fact]
        public void SoundAndMusicTogglesStoreTheSettingSwapTheButtonsAndStopTheMusic()
        {
            using (var game = new Game())
            {
                var music = GameObject.FindGameObjectWithTag("ServiceContainer").GetComponent<AudioSource>();
                game.Wait(1.5f);
                Assert.True(music.isPlaying);

                // The sound toggle sits at (-1.8125, -4) and the music toggle at (-1.8125, -2.25).
                // Each tap stores the string, swaps the enabled button for the disabled one or
                // back, and music also starts or stops the source.
                game.Tap(-1.8125f, -4);
                game.Wait(1);
                Assert.Equal("False", PlayerPrefs.GetString("SoundEnabled"));
                Assert.Null(game.Find("prefabs/menu/sound_enabled"));
                Assert.NotNull(game.Find("prefabs/menu/sound_disabled"));

                game.Tap(-1.8125f, -2.25f);
                game.Wait(1);
                Assert.Equal("False", PlayerPrefs.GetString("MusicEnabled"));
                Assert.False(music.isPlaying);
                Assert.Null(game.Find("prefabs/menu/music_enabled"));

                game.Tap(-1.8125f, -2.25f);
                game.Wait(1);
                Assert.Equal("True", PlayerPrefs.GetString("MusicEnabled"));
                Assert.True(music.isPlaying);
                Assert.Null(game.Find("prefabs/menu/music_disabled"));
                Assert.NotNull(game.Find("prefabs/menu/music_enabled"));
            }
        }

        [Fact]
        public void AchievementsAndLeaderboardsShowThePlayGamesUiWhenSignedInAndSignInOtherwise()
        {
            using (var game = new Game())
            {
                game.Wait(1.5f);
                // Achievements is at (-1.5, -1.5) and leaderboards at (1.5, -1.5). When signed
                // out, the achievements tap signs in but does not open the panel.
                game.Tap(-1.5f, -1.5f);
                game.Wait(0.5f);
                game.Tap(1.5f, -1.5f);
                game.Wait(0.5f);
                Assert.True(game.Logged("Play Games achievements"));
                Assert.True(game.Logged("Play Games leaderboards"));

                GooglePlayGamesService.SignOut();
                game.Logs.Clear();
                game.Tap(-1.5f, -1.5f);
                game.Wait(0.5f);
                Assert.True(game.Logged("Play Games: signed in"));
                Assert.False(game.Logged("Play Games achievements"));
                Assert.True(GooglePlayGamesService.IsSignIn());
            }
        }

        [Fact]
        public void DifficultyButtonsSetTheDifficultyAndOpenTheLevelAndEscapeOpensTheMenu()
        {
            using (var game = new Game())
            {
                // Button heights for difficulties 1, 2 and 3, waited on for 0.6 seconds before
                // each tap.
                var heights = new[] { -4.5f, -2f, 0.5f };
                for (var difficulty = 1; difficulty <= 3; difficulty++)
                {
                    game.Open("ReloadScene");
                    game.Wait(0.6f);
                    Assert.Equal("Select difficulty level", game.Text("ReloadText"));

                    game.Tap(0, heights[difficulty - 1]);
                    Assert.Equal("LevelScene", game.Scene);
                    Assert.Equal(difficulty, LevelStatsService.GetDifficulty());
                }

                game.Open("ReloadScene");
                game.Escape();
                Assert.Equal("MenuScene", game.Scene);
            }
        }

        [Fact]
        public void TextsArePolishWhenThatIsTheSystemLanguage()
        {
            var culture = CultureInfo.CurrentUICulture;
            try
            {
                // The UI culture is set inside try/finally so later tests get the saved culture
                // back. The Game started inside shows the tutorial and the difficulty choice in
                // Polish.
                CultureInfo.CurrentUICulture = new CultureInfo("pl-PL");
                using (var game = new Game(false))
                {
                    game.Wait(0.5f);
                    Assert.Equal("Dotknij obszar pomiedzy kropkami by zamienic je miejscami.", game.Text("TutorialText"));
                    game.Open("ReloadScene");
                    Assert.Equal("Wybierz poziom trudnosci", game.Text("ReloadText"));
                }

                // The lookup gives the language name followed by the key, so the restored culture
                // shows up as English below.
                Assert.Equal("Polish.Menu.Title", LocalizationService.GetLocalizedText("Menu.Title"));
            }
            finally
            {
                CultureInfo.CurrentUICulture = culture;
            }

            Assert.Equal("English.Menu.Title", LocalizationService.GetLocalizedText("Menu.Title"));
            // An empty key and a null key both give "Key is null".
            Assert.Equal("Key is null", LocalizationService.GetLocalizedText(string.Empty));
            Assert.Equal("Key is null", LocalizationService.GetLocalizedText(null));
        }
    }
}
