/*
 * Keeps the rating prompt key in one static field. The state machine sets it and
 * RatingTextComponent reads it each frame. Clear empties the key, and the component treats an
 * empty key as leaving its label unchanged.
 */
namespace Assets.Scripts.Rating.Services
{
    public class RatingTextService
    {
        static string currentText;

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
