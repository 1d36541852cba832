/*
 * After the inherited delay, shrinks the object by StepModifier per second on each axis. It
 * destroys the whole game object once the x scale drops below Scale times the x scale captured in
 * Awake.
 */
namespace Assets.Scripts.Common.Components
{
    using UnityEngine;

    public class DisappearComponent : DelayedComponent
    {
        private Vector3 initialScale;
        private Vector3 targetScale;

        public float StepModifier = 4.0f;
        public float Scale = 0.1f;

        public void Awake()
        {
            this.initialScale = this.gameObject.transform.localScale;
            // This is computed in Awake, so a Scale set after AddComponent does not change the
            // target.
            this.targetScale = this.initialScale * this.Scale;
        }

        public void Update()
        {
            this.UpdateDelay();

            if (this.IsReady() == false)
            {
                return;
            }

            this.gameObject.transform.localScale -= Vector3.one * UnityEngine.Time.deltaTime * this.StepModifier;

            if (this.gameObject.transform.localScale.x < this.targetScale.x)
            {
                Destroy(this.gameObject);
            }
        }
    }
}
