/*
 * Sets up the reload screen once in Start by logging the screen view and showing its buttons. Each
 * frame it then checks for the Escape key, which Unity reports for the Android back button. When
 * that key is pressed it returns to the menu scene.
 */
using Assets.Scripts.Common.Constants;
using Assets.Scripts.Common.Services;
using Assets.Scripts.Reload.Services;

using UnityEngine;
using UnityEngine.SceneManagement;

namespace Assets.Scripts.Reload.Components
{
    public class ReloadManagerComponent : MonoBehaviour
    {
        /// <summary>
        /// Start this instance.
        /// </summary>
        public void Start()
        {
            GoogleAnalyticsService.Instance().LogScreen("Reload");
            ReloadButtonInitializerService.Show();
        }

        /// <summary>
        /// Update this instance.
        /// </summary>
        public void Update()
        {
            this.UpdateBack();
        }

        public void UpdateBack()
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                SceneManager.LoadScene(Scenes.MenuScene);
            }
        }
    }
}
