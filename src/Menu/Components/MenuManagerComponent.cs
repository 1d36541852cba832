/*
 * Creates the menu state machine in Awake and advances it on every Update, then quits the
 * application when Escape is pressed, which Unity also reports for the Android back button.
 */
using Assets.Scripts.Menu.Services;
using UnityEngine;

namespace Assets.Scripts.Menu.Components
{
    public class MenuManagerComponent : MonoBehaviour
    {
        private MenuStateService stateService;

        #region Events

        public void Awake()
        {
            stateService = new MenuStateService();
        }

        public void Update()
        {
            stateService.Update();

            UpdateBack();
        }

        #endregion

        public void UpdateBack()
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                Application.Quit();
            }
        }
    }
}
