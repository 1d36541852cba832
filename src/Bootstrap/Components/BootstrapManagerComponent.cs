/*
 * Runs the startup scene. Awake raises the frame-rate target, and Start logs the screen view and
 * configures Google Play Games, starting sign-in only when auto sign-in is on. Update then leaves
 * for the next scene: on the first frame when auto sign-in is off, or otherwise on the first frame
 * after sign-in reports completion.
 */
using Assets.Scripts.Common.Services;
using UnityEngine.SceneManagement;

namespace Assets.Scripts.Bootstrap.Components
{
    using UnityEngine;

    public class BootstrapManagerComponent : MonoBehaviour
    {
        public void Awake()
        {
            FpsService.SetMaximum();
        }

        public void Start()
        {
            GoogleAnalyticsService.Instance().LogScreen("Bootstrap");

            InitializeGooglePlay();
        }

        public void Update()
        {
            // do not wait
            if (GooglePlayGamesService.IsGooglePlayAutoSignIn == false )
            {
                this.Continue();
            }

            // wait for completion
            if (GooglePlayGamesService.IsSignInCompleted())
            {
                this.Continue();
            }
        }

        private void InitializeGooglePlay()
        {
            GooglePlayGamesService.Configure();
            if (GooglePlayGamesService.IsGooglePlayAutoSignIn)
            {
                GooglePlayGamesService.SignIn();
            }
        }

        private void Continue()
        {
            // A finished tutorial routes to MenuScene; otherwise the player is sent to
            // TutorialScene first.
            var value = PlayerSettingsService.IsTutorialCompleted();
            var scene = value ? Assets.Scripts.Common.Constants.Scenes.MenuScene : Assets.Scripts.Common.Constants.Scenes.TutorialScene;

            SceneManager.LoadScene(scene);
        }
    }
}
