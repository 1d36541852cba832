/*
 * Moves an object in a straight line from From to To at Speed units per second, starting after the
 * inherited delay. Start places the object at From and fixes the path's direction and length, so
 * From, To and Speed must be set before the first frame runs. On arrival the component snaps the
 * object to To and removes itself.
 */
namespace Assets.Scripts.Common.Components
{
    using UnityEngine;

    public class MoveComponent : DelayedComponent
    {
        private const float DefaultTolerance = 0.25f;

        private float InitialDistance { get; set; }

        private Vector3 InitialDirection { get; set; }

        public Vector3 From { get; set; }

        public Vector3 To { get; set; }

        public float Speed { get; set; }

        public void Start()
        {
            this.transform.position = this.From;
            this.InitialDirection = (this.To - this.From).normalized;
            this.InitialDistance = Vector3.Distance(this.From, this.To);
        }

        public void Update()
        {
            this.UpdateDelay();

            if (this.IsReady() == false)
            {
                return;
            }

            // Moves in world space, so the object's rotation does not bend the path. smoothDeltaTime
            // evens out frame spikes.
            this.transform.Translate(this.InitialDirection * this.Speed * Time.smoothDeltaTime, Space.World);
            if (Vector3.Distance(this.transform.position, this.To) < DefaultTolerance)
            {
                this.transform.position = this.To;
                Destroy(this);
            }

            // Catches a step that carried the object farther from To than the whole path. Example:
            // a 0.3-unit path with a 0.7-unit step leaves the object 0.4 past To, which is more
            // than 0.3, so it is snapped back to To.
            if (Vector3.Distance(this.transform.position, this.To) > this.InitialDistance)
            {
                this.transform.position = this.To;
                Destroy(this);
            }
        }
    }
}
