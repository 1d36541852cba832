namespace Assets.Scripts.Common.Components
{
    using UnityEngine;

    /// <summary>
    /// Plays a one-off squeeze. The object shrinks by one unit per second on each axis until the
    /// length of its scale is under 85 percent of the starting length. It then grows back until it
    /// reaches the starting length, snaps to the exact starting scale and removes itself. A
    /// separate flag tracks each phase.
    /// </summary>
    public class ShrinkComponent : MonoBehaviour
    {
        private const float StepModifier = 1f;
        private const float Scale = 0.85f;

        private Vector3 initialScale;
        private bool isMaxSizeReached;
        private bool isMinSizeReached;
        private Vector3 targetScale;

        public void Awake()
        {
            this.initialScale = this.gameObject.transform.localScale;
            this.targetScale = this.initialScale * Scale;
        }

        public void Update()
        {
            if (this.isMinSizeReached == false)
            {
                // Example: a unit scale has length about 1.73, so shrinking stops near 0.85 per
                // axis after roughly 0.15 seconds, and growing back takes about the same time.
                this.gameObject.transform.localScale -= Vector3.one * Time.deltaTime * StepModifier;

                if (this.gameObject.transform.localScale.magnitude < this.targetScale.magnitude)
                {
                    this.isMinSizeReached = true;
                }
            }
            else if (this.isMaxSizeReached == false)
            {
                this.gameObject.transform.localScale += Vector3.one * Time.deltaTime * StepModifier;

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
