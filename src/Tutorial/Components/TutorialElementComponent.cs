/*
 * A tutorial element that reacts to 2D trigger contacts. Both trigger enter and trigger stay go
 * through ProcessTrigger. It ignores elements typed Collider and contacts whose centres are more
 * than 0.5 units apart, and it sets isProcessed on the first contact that passes.
 */
using Assets.Scripts.Common.Enumerations;
using UnityEngine;

namespace Assets.Scripts.Tutorial.Components
{
    public class TutorialElementComponent : MonoBehaviour
    {
        public ElementType Type;
        public ElementColor Color;

        private bool isProcessed;

        public TutorialElementComponent()
        {
        }

        public void Start()
        {
        }

        public void OnTriggerEnter2D(Collider2D other)
        {
            ProcessTrigger(other);
        }

        /// <summary>
        /// Stay is handled as well, so an overlap that begins more than 0.5 units away still counts
        /// once the centres come closer.
        /// </summary>
        public void OnTriggerStay2D(Collider2D other)
        {
            ProcessTrigger(other);
        }

        private void ProcessTrigger(Collider2D other)
        {
            if (this.Type == ElementType.Collider)
            {
                return;
            }

            Vector3 thisPosition = transform.position;
            Vector3 otherPosition = other.transform.position;

            if (Vector3.Distance(thisPosition, otherPosition) > 0.5f)
            {
                return;
            }

            if (this.isProcessed)
            {
                return;
            }

            this.isProcessed = true;
        }
    }
}
