/*
 * Text keys for the tutorial steps, all prefixed "Tutorial."; there is no Step03 key, and
 * TutorialStateService clears the text at step 03 instead of setting one.
 */
namespace Assets.Scripts.Tutorial.Constants
{
    public static class TutorialTexts
    {
        public const string Step01 = "Tutorial.Step01";
        public const string Step02 = "Tutorial.Step02";

        public const string Step04 = "Tutorial.Step04";
        public const string Step05 = "Tutorial.Step05";
        public const string Step06 = "Tutorial.Step06";
    }
}
