/*
 * Creates the tutorial state machine in Awake and advances it once per frame. Because it is built
 * in Awake, it exists before the Start methods in the scene run.
 */
using Assets.Scripts.Common.Services;
using Assets.Scripts.Tutorial.Services;
using UnityEngine;

namespace Assets.Scripts.Tutorial.Components
{
    public class TutorialManagerComponent : MonoBehaviour
    {
        private TutorialStateService stateService;

        public TutorialManagerComponent()
        {
        }

        public void Awake()
        {
            this.stateService = new TutorialStateService();
        }

        public void Update()
        {
            this.stateService.Update();
        }
    }
}
