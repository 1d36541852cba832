/*
 * Drives the level each frame: state service first, then the seed service, then a check for Escape
 * that returns to the menu scene.
 */
using Assets.Scripts.Common.Constants;
using Assets.Scripts.Level.Constants;
using Assets.Scripts.Level.Models;
using Assets.Scripts.Level.Services;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Assets.Scripts.Level.Components
{
    public class LevelManagerComponent : MonoBehaviour
    {
        private LevelStateService stateService;

        /// <summary>
        /// The state service is created in Awake so that it exists before the first Update uses it.
        /// </summary>
        public void Awake()
        {
            this.stateService = new LevelStateService();
        }

        public void Update()
        {
            this.stateService.Update();
            LevelSeedService.Update();

            // Polled every frame; loading the menu scene unloads this level.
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
