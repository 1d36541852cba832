/*
 * Creates the rating state service in Awake, so it exists before the first Update. Unity's
 * per-frame Update callback then steps that service on every frame.
 */
using UnityEngine;

using Assets.Scripts.Rating.Services;

namespace Assets.Scripts.Rating.Components
{
    public class RatingManagerComponent : MonoBehaviour
    {
        RatingStateService stateService;

        /// <summary>
        /// Start this instance.
        /// </summary>
        public void Awake()
        {
            this.stateService = new RatingStateService();
        }

        /// <summary>
        /// Update this instance.
        /// </summary>
        public void Update()
        {
            this.stateService.Update();
        }
    }
}
