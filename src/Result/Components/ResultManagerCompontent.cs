/*
 * Runs the result screen. Start creates the state machine, and each frame Update advances it and
 * then checks Escape, which returns to the menu scene.
 */
using Assets.Scripts.Common.Constants;
using Assets.Scripts.Result.Services;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Assets.Scripts.Result.Components
{
    public class ResultManagerCompontent : MonoBehaviour
    {
        private ResultStateService resultStateService;

        public ResultManagerCompontent()
        {
        }

        public void Start()
        {
            // The service is created in Start, which Unity runs before the first Update, so Update
            // always has an instance to advance.
            this.resultStateService = new ResultStateService();
        }

        public void Update()
        {
            this.resultStateService.Update();
            this.UpdateBack();
        }

        public void UpdateBack()
        {
            // Escape loads the menu whatever state the result machine is in, including while an ad
            // is pending.
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                SceneManager.LoadScene(Scenes.MenuScene);
            }
        }
    }
}
