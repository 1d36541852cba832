/*
 * Pops an object into view. Start shrinks it to 1 percent of its scale. After the inherited delay,
 * Update grows it by the same amount on every axis until the length of its scale reaches the
 * original length. It then snaps to the exact original scale and removes itself.
 */
namespace Assets.Scripts.Common.Components
{
    using UnityEngine;

    public class AppearComponent : DelayedComponent
    {
        private Vector3 initialScale;
        private bool isMaxSizeReached;

        // configuration
        private readonly float startScale = 0.01f;
        private readonly float stepModifier = 4.0f;

        public void Start()
        {
            this.initialScale = this.gameObject.transform.localScale;
            this.gameObject.transform.localScale = this.gameObject.transform.localScale * this.startScale;
        }

        public void Update()
        {
            this.UpdateDelay();

            if (this.IsReady() == false)
            {
                return;
            }

            if (this.isMaxSizeReached == false)
            {
                // Example: a unit scale starts at 0.01 per axis and gains 4 per second, so it
                // reaches about 1 after roughly 0.25 seconds.
                this.gameObject.transform.localScale += Vector3.one * Time.deltaTime * this.stepModifier;

                if (this.gameObject.transform.localScale.magnitude >= this.initialScale.magnitude)
                {
                    this.isMaxSizeReached = true;
                }
            }
            else
            {
                this.gameObject.transform.localScale = this.initialScale;
                Destroy(this);
            }
        }
    }
}
