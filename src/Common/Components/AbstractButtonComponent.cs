/*
 * Turns an object into a tappable button. A press with mouse button 0 inside a circle around the
 * object's position arms it. A release inside the same circle fires the touch-end hook and then an
 * analytics click event tagged with Name. Releasing outside the circle disarms it without firing.
 * Subclasses override the three virtual hooks to react to the press, the release and the event
 * post.
 */
namespace Assets.Scripts.Common.Components
{
    using Constants;
    using Services;
    using UnityEngine;

    public class AbstractButtonComponent : MonoBehaviour
    {
        /// <summary>
        /// TouchScale halves the width to get a radius, and TouchTolerance widens that radius by 20
        /// percent.
        /// </summary>
        private const float TouchTolerance = 1.2f;
        private const float TouchScale = 0.5f;

        private const string TemplateName = "Undefined";

        private bool isStarted;
        private float touchDistance;
        private Vector2 touchEnd;
        private Vector2 touchStart;

        public string Name = TemplateName;

        public void Awake()
        {
            // Needs a Renderer on the same object. Example: a sprite 2 world units wide gives 2 *
            // 0.5 * 1.2 = 1.2 units of tap radius around its position.
            this.touchDistance = this.gameObject.GetComponent<Renderer>().bounds.size.x * TouchScale * TouchTolerance;
        }

        public void Update()
        {
            this.OnTouchStart();
            this.OnTouchEnd();
        }

        private void OnTouchStart()
        {
            // Once the button is armed, new presses are ignored until OnTouchEnd sees a release.
            if (this.isStarted == true)
            {
                return;
            }

            if (Input.GetMouseButtonDown(0) == false)
            {
                this.isStarted = false;
                return;
            }

            // Assigning to a Vector2 drops z, so the distance is measured in the x-y plane only.
            this.touchStart = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            var position = (Vector2)this.transform.position;

            var distance = (this.touchStart - position).magnitude;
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
            if (this.isStarted == false)
            {
                return;
            }

            if (Input.GetMouseButtonUp(0) == false)
            {
                return;
            }

            this.touchEnd = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            var position = (Vector2)this.transform.position;

            var distance = (this.touchEnd - position).magnitude;
            if (distance > this.touchDistance)
            {
                this.isStarted = false;
                return;
            }

            this.isStarted = false;
            this.HandleOnTouchEnd();
            this.HandleOnEventPost();
        }

        protected virtual void HandleOnTouchStart()
        {
            LoggerService.Log("AbstractButtonComponent -> HandleOnTouchStart");
        }

        protected virtual void HandleOnTouchEnd()
        {
            LoggerService.Log("AbstractButtonComponent -> HandleOnTouchEnd");
        }

        protected virtual void HandleOnEventPost()
        {
            // A leftover default name only logs a note; the event is still sent with the default
            // name.
            if (this.Name == TemplateName)
            {
                LoggerService.Log("AbstractButtonComponent -> Name unchanged!");
            }

            GoogleAnalyticsService.Instance().LogEvent(EventCategories.Navigation, EventActions.ButtonClick, this.Name);
        }
    }
}
