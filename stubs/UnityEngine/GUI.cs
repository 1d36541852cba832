// Stand-in for UnityEngine's immediate-mode GUI: the text drawn in a frame is kept for the player's screen dump.
namespace UnityEngine
{
    public static class GUI
    {
        private static readonly GUISkin Skin = new GUISkin();

        public static GUISkin skin
        {
            get { return Skin; }
        }

        public static string TextArea(Rect position, string text)
        {
            Host.DrawText(text);
            return text;
        }
    }

    public class GUISkin
    {
        public GUIStyle textArea = new GUIStyle();
    }

    public class GUIStyle
    {
        public int fontSize;
    }
}
