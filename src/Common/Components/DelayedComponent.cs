/*
 * Base for components that wait Delay seconds before acting. Subclasses call UpdateDelay each
 * frame to add up elapsed time and check IsReady, which becomes true only once the total strictly
 * exceeds Delay.
 */
namespace Assets.Scripts.Common.Components
{
    using UnityEngine;

    public class DelayedComponent : MonoBehaviour
    {
        private float current;
        public float Delay;

        protected void UpdateDelay()
        {
            this.current += Time.deltaTime;
        }

        protected bool IsReady()
        {
            return this.current > this.Delay;
        }

        protected void ClearDelay()
        {
            this.current = 0.0f;
        }
    }
}
