// Stand-in for Unity's immediate-mode GUI (GUI, GUISkin, GUIStyle, Rect): nothing is drawn; each
// call of the frame's OnGUI pass is kept in GUI.drawn, and a button answers true when the mouse
// goes up inside its rect (GUI y runs down from the top of the screen).
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public class GUIStyle
    {
        public int fontSize;

        public GUIStyle() { }

        public GUIStyle(GUIStyle other)
        {
            fontSize = other.fontSize;
        }
    }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles = new GUIStyle[0];
        public GUIStyle button = new GUIStyle();
    }

    public static class GUI
    {
        public static GUISkin skin = new GUISkin();
        public static readonly List<(Rect rect, string text, GUIStyle style)> drawn = new List<(Rect, string, GUIStyle)>();

        public static void Box(Rect position, string text, GUIStyle style)
        {
            drawn.Add((position, text, style));
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            drawn.Add((position, text, style));
        }

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            drawn.Add((position, text, style));
            Vector3 m = Input.mousePosition;
            float y = Screen.height - m.y;
            return Host.mouseUp && m.x >= position.x && m.x < position.x + position.width && y >= position.y && y < position.y + position.height;
        }
    }
}
