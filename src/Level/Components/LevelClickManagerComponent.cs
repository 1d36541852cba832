/*
 * Each frame, turns a new left-button press or tap in the bottom half of the screen into a swap: a
 * press left of centre calls SwapLeft and one right of centre calls SwapRight.
 */
using Assets.Scripts.Level.Services;
using UnityEngine;

namespace Assets.Scripts.Level.Components
{
    public class LevelClickManagerComponent : MonoBehaviour
    {
        public void Update()
        {
            if (!Input.GetMouseButtonDown(0))
            { return; }

            // Mouse y counts up from the bottom edge, so larger values are the upper half, which
            // is ignored; a press exactly on the vertical centre line matches neither branch
            // below.
            if (Input.mousePosition.y > (Screen.height/2f))
            { return; }

            if (Input.mousePosition.x < (Screen.width/2f))
            {
                LevelElementSwapService.SwapLeft();
                return;
            }

            if (Input.mousePosition.x > (Screen.width/2f))
            {
                LevelElementSwapService.SwapRight();
            }
        }
    }
}
