/*
 * Decides what happens when two level elements overlap in 2D physics. Both trigger callbacks lead
 * to one handler. That handler ignores collider-type elements, waits until the two centres are
 * within half a unit, and runs at most once per component. On a colour match it scores, spawns a
 * track effect, hands the object to a disappear effect and removes its own movement and itself. On
 * a mismatch it reports a collision to the collision service.
 */
using Assets.Scripts.Common.Components;
using Assets.Scripts.Common.Enumerations;
using Assets.Scripts.Level.Constants;
using Assets.Scripts.Level.Enumerations;
using Assets.Scripts.Level.Services;
using UnityEngine;

namespace Assets.Scripts.Level.Components
{
    public class LevelElementComponent : MonoBehaviour
    {
        /// <summary>
        /// Compared in AreMatch against the Color of the element this one overlaps.
        /// </summary>
        public ElementColor Color;
        public ElementType Type;
        /// <summary>
        /// Latches after the first handled overlap, so each element is scored or collided only
        /// once.
        /// </summary>
        private bool isProcessed;

        /// <summary>
        /// Start.
        /// </summary>
        public void Start()
        {
            
        }

        /// <summary>
        /// Event triggered when two colliders are hit with each other.
        /// </summary>
        /// <param name="other">Target collider object.</param>
        public void OnTriggerEnter2D(Collider2D other)
        {
            this.ProcessTrigger(other);
        }

        /// <summary>
        /// Stay is handled as well as Enter because the distance check can reject the first
        /// contact; the handler is retried each physics step while the overlap lasts.
        /// </summary>
        public void OnTriggerStay2D(Collider2D other)
        {
            this.ProcessTrigger(other);
        }

        private void ProcessTrigger(Collider2D other)
        {
            // Only non-collider elements resolve hits, so the outcome is decided once per pair,
            // from the side of the moving element.
            if (this.Type == ElementType.Collider )
            {
                return;
            }

            var target = this.transform.position;
            var source = other.transform.position;

            // Example: centres 0.3 apart pass on; centres 0.6 apart return and are tried again on
            // the next stay callback.
            if (Vector3.Distance(target, source) > .5f)
            {
                return;
            }

            if (this.isProcessed)
            {
                return;
            }

            // Set before the outcome is known, so a mismatch is also handled only once.
            this.isProcessed = true;

            var sourceElement = other.GetComponent<LevelElementComponent>();

            if (this.AreMatch(this.Color, sourceElement.Color))
            {
                var move = this.gameObject.GetComponent<MoveComponent>();

                LevelStatsService.IncrementScore();
                LevelEffectService.SpawnTrack(other.transform.position, sourceElement.Color, move.Speed);

                this.gameObject.AddComponent<DisappearComponent>();

                // The move component's speed has already been read for the track effect;
                // destroying this component ends any further trigger handling on the object.
                Destroy(move);
                Destroy(this);
            }
            else
            {
                LevelElementCollisionService.ProcessCollision(this, sourceElement);
            }
        }

        /// <summary>
        /// Equal colours match. An inverted colour on the left matches the two plain colours other
        /// than its own: InvertedBlue with Pink is true, and InvertedBlue with Blue is false. Only
        /// the left argument is checked for inverted values.
        /// </summary>
        private bool AreMatch(ElementColor left, ElementColor right)
        {
            if (left == right)
            {
                return true;
            }

            switch (left)
            {
                case ElementColor.InvertedBlue:
                    return right == ElementColor.Pink || right == ElementColor.Yellow;
                case ElementColor.InvertedPink:
                    return right == ElementColor.Blue || right == ElementColor.Yellow;
                case ElementColor.InvertedYellow:
                    return right == ElementColor.Blue || right == ElementColor.Pink;
            }

            return false;
        }


    }
}
