/*
 * Static wrappers that show or hide tutorial elements defined in TutorialConfiguration, through
 * the Show, Hide and HideInstant calls of AbstractInitializerService. Each method groups the
 * elements one tutorial step needs: the two-color set with its swapper, the three-color set,
 * single swappers, or the play element. HideAll removes the colored elements with Hide and the
 * swappers with HideInstant.
 */
using Assets.Scripts.Common.Services;
using Assets.Scripts.Tutorial.Constants;

namespace Assets.Scripts.Tutorial.Services
{
    public class TutorialInitializerService : AbstractInitializerService
    {
        public TutorialInitializerService()
        {

        }

        /// <summary>
        /// Called at step 01: the blue and pink elements plus the swapper for the two-element
        /// layout.
        /// </summary>
        public static void ShowTwo()
        {
            Show(TutorialConfiguration.BlueOfTwo);
            Show(TutorialConfiguration.PinkOfTwo);
            Show(TutorialConfiguration.SwapperOfTwo);
        }

        /// <summary>
        /// Shows only the three colored elements; this layout's swappers come separately from
        /// ShowSwapperLeft or ShowSwapperRight.
        /// </summary>
        public static void ShowThree()
        {
            Show(TutorialConfiguration.BlueOfThree);
            Show(TutorialConfiguration.PinkOfThree);
            Show(TutorialConfiguration.YellowOfThree);
        }

        public static void ShowSwapperLeft()
        {
            Show(TutorialConfiguration.LeftSwapperOfThree);
        }

        public static void ShowSwapperRight()
        {
            Show(TutorialConfiguration.RightSwapperOfThree);
        }

        /// <summary>
        /// Covers both layouts, so a single call clears whatever steps 01 and 02 left;
        /// TutorialStateService calls it at step 03.
        /// </summary>
        public static void HideAll()
        {
            Hide(TutorialConfiguration.BlueOfTwo);
            Hide(TutorialConfiguration.PinkOfTwo);
            Hide(TutorialConfiguration.BlueOfThree);
            Hide(TutorialConfiguration.PinkOfThree);
            Hide(TutorialConfiguration.YellowOfThree);

            HideInstant(TutorialConfiguration.SwapperOfTwo);
            HideInstant(TutorialConfiguration.LeftSwapperOfThree);
            HideInstant(TutorialConfiguration.RightSwapperOfThree);
        }

        public static void HideSwapperLeft()
        {
            HideInstant(TutorialConfiguration.LeftSwapperOfThree);
        }

        public static void HideSwapperRight()
        {
            HideInstant(TutorialConfiguration.RightSwapperOfThree);
        }

        public static void ShowPlay()
        {
            Show(TutorialConfiguration.Play);
        }
    }


}
