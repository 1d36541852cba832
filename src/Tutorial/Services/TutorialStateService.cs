/*
 * Drives the tutorial as a state machine on AbstractStateService. The constructor registers one
 * handler per state, and each handler returns the next state, or its own incoming state to keep
 * waiting. Begin handlers set up a step, usually by allowing touch, setting text and showing
 * elements. Most End handlers wait until TutorialTouchService.IsAllowed turns false, that is until
 * Disallow is called. Step 03 instead waits for every DisappearComponent to be gone after HideAll,
 * and step 06 records completion and then stays in Step06End.
 */
using Assets.Scripts.Common.Services;
using Assets.Scripts.Tutorial.Components;
using Assets.Scripts.Tutorial.Constants;
using Assets.Scripts.Tutorial.Enumerations;
using System.Linq;

namespace Assets.Scripts.Tutorial.Services
{
    public sealed class TutorialStateService : AbstractStateService<TutorialState>
    {
        public TutorialStateService()
            : base()
        {
            // Handler for Undefined, the enum's zero value: it logs the Tutorial screen and moves
            // straight to step 01.
            Register(TutorialState.Undefined, ProcessUndefined);

            Register(TutorialState.Step01Begin, ProcessStep01Begin);
            Register(TutorialState.Step01End, ProcessStep01End);

            Register(TutorialState.Step02Begin, ProcessStep02Begin);
            Register(TutorialState.Step02End, ProcessStep02End);

            Register(TutorialState.Step03Begin, ProcessStep03Begin);
            Register(TutorialState.Step03End, ProcessStep03End);

            Register(TutorialState.Step04Begin, ProcessStep04Begin);
            Register(TutorialState.Step04End, ProcessStep04End);

            Register(TutorialState.Step05Begin, ProcessStep05Begin);
            Register(TutorialState.Step05End, ProcessStep05End);

            Register(TutorialState.Step06Begin, ProcessStep06Begin);
            Register(TutorialState.Step06End, ProcessStep06End);
        }

        private TutorialState ProcessUndefined(TutorialState state)
        {
            GoogleAnalyticsService.Instance().LogScreen("Tutorial");

            return TutorialState.Step01Begin;
        }

        private TutorialState ProcessStep01Begin(TutorialState state)
        {
            // Sets the flag before showing the elements; without this, the flag's default false
            // would let Step01End advance at once.
            TutorialTouchService.Allow();

            TutorialInitializerService.ShowTwo();
            TutorialTextService.Set(TutorialTexts.Step01);

            return TutorialState.Step01End;
        }

        private TutorialState ProcessStep01End(TutorialState state)
        {
            // Returning the incoming state holds the machine here until Disallow turns the flag
            // false.
            if (TutorialTouchService.IsAllowed())
            {
                return state;
            }

            return TutorialState.Step02Begin;
        }

        private TutorialState ProcessStep02Begin(TutorialState state)
        {
            // Re-arms the flag that ended step 01, otherwise Step02End would pass straight
            // through; step 01's elements stay visible.
            TutorialTouchService.Allow();

            TutorialTextService.Set(TutorialTexts.Step02);

            return TutorialState.Step02End;
        }

        private TutorialState ProcessStep02End(TutorialState state)
        {
            if (TutorialTouchService.IsAllowed())
            {
                return state;
            }

            return TutorialState.Step03Begin;
        }

        private TutorialState ProcessStep03Begin(TutorialState state)
        {
            // Step 03 has no text key, so Clear sets an empty string; touch is not re-armed and
            // stays false from step 02.
            TutorialTextService.Clear();
            TutorialInitializerService.HideAll();

            return TutorialState.Step03End;
        }

        private TutorialState ProcessStep03End(TutorialState state)
        {
            // Holds while any tutorial element still carries a DisappearComponent, so step 04
            // starts only once none remain.
            if (TutorialElementQueryService.GetAll<Common.Components.DisappearComponent>().Any())
            {
                return state;
            }

            return TutorialState.Step04Begin;
        }

        private TutorialState ProcessStep04Begin(TutorialState state)
        {
            TutorialTouchService.Allow();
          
            TutorialTextService.Set(TutorialTexts.Step04);

            // Switches to the three-element layout and shows only the left swapper.
            TutorialInitializerService.ShowThree();
            TutorialInitializerService.ShowSwapperLeft();


            return TutorialState.Step04End;
        }

        private TutorialState ProcessStep04End(TutorialState state)
        {
            if (TutorialTouchService.IsAllowed())
            {
                return state;
            }

            return TutorialState.Step05Begin;
        }

        private TutorialState ProcessStep05Begin(TutorialState state)
        {
            TutorialTouchService.Allow();
         
            TutorialTextService.Set(TutorialTexts.Step05);
            // Replaces the left swapper with the right one while the three colored elements stay.
            TutorialInitializerService.HideSwapperLeft();
            TutorialInitializerService.ShowSwapperRight();

            return TutorialState.Step05End;
        }

        private TutorialState ProcessStep05End(TutorialState state)
        {
            if (TutorialTouchService.IsAllowed())
            {
                return state;
            }

            return TutorialState.Step06Begin;
        }

        private TutorialState ProcessStep06Begin(TutorialState state)
        {
            // Touch is not re-armed here, and Step06End never checks it.
            TutorialTextService.Set(TutorialTexts.Step06);

            // Hides both swappers, even though the left one was already hidden at step 05, then
            // shows play.
            TutorialInitializerService.HideSwapperLeft();
            TutorialInitializerService.HideSwapperRight();
            TutorialInitializerService.ShowPlay();

            // Completion is recorded on entering the last step, before the final state is reached.
            Common.Services.PlayerSettingsService.SetTutorialCompleted(true);

            return TutorialState.Step06End;
        }

        private TutorialState ProcessStep06End(TutorialState state)
        {
            // Terminal state: it returns Step06End on every call, so the machine stays here.
            return TutorialState.Step06End;
        }
    }
}
