namespace Assets.Scripts.Common.Components
{
    using UnityEngine;

    /// <summary>
    /// Pulses an object's scale forever between MinScale and MaxScale times its starting scale,
    /// comparing vector lengths. The step is subtracted times direction, and direction starts at
    /// -1, so the object grows first; crossing either bound flips the direction.
    /// </summary>
    public class BlinkComponent : MonoBehaviour
    {
        private const float StepModifier = 0.5f;

        private Vector3 initialScale;
        private Vector3 minScale;
        private Vector3 maxScale;
        private int direction = -1;

        public float MinScale = 0.8f;
        public float MaxScale = 1.2f;

        public void Awake()
        {
            this.initialScale = this.gameObject.transform.localScale;
            this.minScale = this.initialScale * this.MinScale;
            this.maxScale = this.initialScale * this.MaxScale;
        }

        public void Update()
        {
            if (this.gameObject.transform.localScale.magnitude < this.minScale.magnitude)
            {
                this.direction = this.direction * -1;
            }

            if (this.gameObject.transform.localScale.magnitude > this.maxScale.magnitude)
            {
                this.direction = this.direction * -1;
            }

            // At 0.5 per second per axis, a unit scale takes about 0.4 seconds to grow from 1.0 to
            // 1.2.
            this.gameObject.transform.localScale -= Vector3.one * Time.deltaTime * StepModifier * this.direction;
        }
    }
}
