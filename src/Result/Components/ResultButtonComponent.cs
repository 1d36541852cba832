/*
 * A result-screen button. On touch start it adds one ShrinkComponent, and on touch end it hands
 * its Action to ResultActionService, which ResultStateService polls while in Idle.
 */
using Assets.Scripts.Common.Components;
using Assets.Scripts.Result.Enumerations;
using Assets.Scripts.Result.Services;

namespace Assets.Scripts.Result.Components
{
    public class ResultButtonComponent : AbstractButtonComponent
    {
        public ResultAction Action;

        public ResultButtonComponent()
        {
        }

        protected override void HandleOnTouchStart()
        {
            // The check keeps repeated touches from stacking a second ShrinkComponent on the
            // object.
            if (gameObject.GetComponent<ShrinkComponent>() == null)
            {
                gameObject.AddComponent<ShrinkComponent>();
            }
        }

        protected override void HandleOnTouchEnd()
        {
            // Undefined is skipped because the result state machine reads Undefined as "no action
            // pending".
            if (this.Action != ResultAction.Undefined)
            {
                ResultActionService.SetAction(this.Action);
            }
        }
    }
}
