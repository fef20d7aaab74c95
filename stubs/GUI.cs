// Stand-in for the Unity engine: immediate-mode GUI. Each DrawTexture, Button and Box of a pass is
// recorded with its texture's name or its text and its rect, so the screen can be read as text.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GUI
    {
        /// <summary>
        /// Stays null until assigned, whereas Unity's GUI.skin gives the built-in skin inside
        /// OnGUI.
        /// </summary>
        public static GUISkin skin;

        // What the last pass drew.
        public static readonly List<string> drawn = new List<string>();

        static readonly Stack<Vector2> groups = new Stack<Vector2>();

        static Vector2 offset;

        static bool clickPass;

        internal static void Begin(bool click)
        {
            drawn.Clear();
            groups.Clear();
            offset = new Vector2(0f, 0f);
            clickPass = click;
        }

        public static void BeginGroup(Rect position)
        {
            groups.Push(offset);
            offset = new Vector2(offset.x + position.x, offset.y + position.y);
        }

        public static void EndGroup() => offset = groups.Pop();

        public static void DrawTexture(Rect position, Texture image) => Draw("DrawTexture", position, null, image);

        public static void Box(Rect position, string text, GUIStyle style) => Draw("Box", position, text, style.normal.background);

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Rect shown = Draw("Button", position, text, style.normal.background);
            // True on the click pass whenever the mouse lies in the rect, whereas Unity also needs
            // the press to have begun on the button.
            return clickPass && shown.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
        }

        static Rect Draw(string kind, Rect position, string text, Texture image)
        {
            Rect shown = new Rect(position.x + offset.x, position.y + offset.y, position.width, position.height);
            string what = !string.IsNullOrEmpty(text) ? "\"" + text + "\"" : image ? image.name : "-";
            drawn.Add(kind + " " + what + " at " + shown);
            return shown;
        }
    }

    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState();

        public int fontSize;

        public TextAnchor alignment;

        public Font font;
    }

    public class GUIStyleState
    {
        public Texture2D background;

        public Color textColor;
    }

    public class GUISkin : Object
    {
    }

    public class GUITexture : Behaviour
    {
    }

    public enum TextAnchor
    {
        MiddleCenter
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class Font : Object
    {
    }
}
