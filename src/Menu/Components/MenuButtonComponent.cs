/*
 * Menu button that shrinks when touched and reports its configured action to MenuActionService
 * when the touch ends.
 */
using Assets.Scripts.Common.Components;
using Assets.Scripts.Menu.Enumerations;
using Assets.Scripts.Menu.Services;

namespace Assets.Scripts.Menu.Components
{
    public class MenuButtonComponent : AbstractButtonComponent
    {
        public MenuAction Action;

        #region TouchStart

        protected override void HandleOnTouchStart()
        {
            // The check keeps repeated touches from stacking several ShrinkComponents on one
            // button.
            if (gameObject.GetComponent<ShrinkComponent>() == null)
            {
                gameObject.AddComponent<ShrinkComponent>();
            }
        }

        #endregion

        #region TouchEnd

        protected override void HandleOnTouchEnd()
        {
            // Undefined means the button has no action. MenuActionService ignores the call if
            // another action is already pending.
            if (Action != MenuAction.Undefined)
            {
                MenuActionService.SetAction(Action);
            }
        }

        #endregion
    }
}
