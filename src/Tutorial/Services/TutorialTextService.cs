/*
 * Holds the current tutorial text key in one static field; Get returns null before any Set and an
 * empty string after Clear.
 */
namespace Assets.Scripts.Tutorial.Services
{
    public static class TutorialTextService
    {
        private static string currentText;

        public static void Set(string text)
        {
            currentText = text;
        }

        public static string Get()
        {
            return currentText;
        }

        public static void Clear()
        {
            currentText = string.Empty;
        }
    }
}
