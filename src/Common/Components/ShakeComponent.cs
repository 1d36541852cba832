/*
 * Shakes an object sideways for a short random time. Awake picks a random Delay of 0.25 to 0.5
 * seconds, and Start picks a random speed and amplitude. Update swings x around the start position
 * by a sine of game time until the delay passes, then restores the position and removes itself.
 */
namespace Assets.Scripts.Common.Components
{
    using UnityEngine;

    public class ShakeComponent : DelayedComponent
    {
        private Vector3 initialPosition;

        private float speed = 50;
        private float distance = 0.2f;

        public void Awake()
        {
            this.Delay = Random.Range(0.25f, 0.5f);
        }

        public void Start()
        {
            this.speed = Random.Range(30f, 50f);
            this.distance = Random.Range(0.1f, 0.2f);

            this.initialPosition = this.transform.position;
        }

        public void Update()
        {
            var newX = this.initialPosition.x + this.distance * Mathf.Sin(Time.time * this.speed);
            var newY = this.initialPosition.y;

            this.transform.position = new Vector3(newX, newY, this.initialPosition.z);

            this.UpdateDelay();
            if (this.IsReady())
            {
                // Destroy takes effect at the end of the frame, so the position reset below still
                // runs.
                Destroy(this);
                this.transform.position = this.initialPosition;
            }
        }
    }
}
