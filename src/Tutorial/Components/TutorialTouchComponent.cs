/*
 * Turns a press near this sprite into a tutorial swap. While TutorialTouchService allows input,
 * OnTouchStart checks each frame for a press within touchDistance of the object's centre. A hit
 * sets isStarted, swaps at Position and disallows further touches. OnTouchEnd then waits for the
 * release to clear isStarted. The swap happens on the press, not on the release.
 */
using Assets.Scripts.Tutorial.Services;
using UnityEngine;
using Assets.Scripts.Level.Enumerations;

namespace Assets.Scripts.Tutorial.Components
{
    public class TutorialTouchComponent : MonoBehaviour
    {
        private const float TouchTolerance = 1.2f;
        private const float TouchScale = 0.5f;

        private float touchDistance;
        private bool isStarted;

        private Vector2 touchStart;
        private Vector2 touchEnd;

        public ElementPosition Position;

        public TutorialTouchComponent()
        {
        }

        public void Awake()
        {
            // The hit radius is half the sprite width plus 20%. For example, a sprite 2 units wide
            // gives 2 × 0.5 × 1.2 = 1.2 world units.
            this.touchDistance = gameObject.GetComponent<Renderer>().bounds.size.x * TouchScale * TouchTolerance;
        }

        public void Update()
        {
            this.OnTouchStart();
            this.OnTouchEnd();
        }

        private void OnTouchStart()
        {
            if (!TutorialTouchService.IsAllowed())
            {
                return;
            }

            if (this.isStarted)
            {
                return;
            }

            if (!Input.GetMouseButtonDown(0))
            {
                this.isStarted = false;
                return;
            }

            // Converts the screen-space press into world space so it can be measured against
            // transform.position. Assigning to a Vector2 drops the z component.
            this.touchStart = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            Vector2 position = transform.position;
            float distance = (this.touchStart - position).magnitude;

            if (distance > this.touchDistance)
            {
                this.isStarted = false;
                return;
            }

            this.isStarted = true;

            this.HandleOnTouchStart();
        }

        private void OnTouchEnd()
        {
            if (!this.isStarted)
            {
                return;
            }

            if (!Input.GetMouseButtonUp(0))
            {
                return;
            }

            this.touchEnd = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            Vector2 position = transform.position;
            float distance = (this.touchEnd - position).magnitude;

            // A release outside the radius also clears isStarted. Either way, the swap already
            // happened on the press.
            if (distance > this.touchDistance)
            {
                this.isStarted = false;
                return;
            }

            this.isStarted = false;
        }

        void HandleOnTouchStart()
        {
            TutorialElementSwapService.Swap(Position);
            // Disallowing input right after the swap stops any touch component from starting
            // another swap until touch is allowed again.
            TutorialTouchService.Disallow();
        }
    }
}
