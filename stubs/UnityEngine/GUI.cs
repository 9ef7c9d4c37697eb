// Stand-in for the engine (not the engine itself): the immediate-mode GUI. Nothing is rendered:
// each control records what it drew in Engine.Drawn, and a tap goes to the first button drawn
// under it in the pass, as the engine's hot control does.
namespace UnityEngine
{
    public class GUISkin : Object
    {
        public GUIStyle[] customStyles;
    }

    public class GUIStyle
    {
        public string name;
        public GUIStyleState normal = new GUIStyleState();
        public int fontSize;
    }

    public class GUIStyleState
    {
        public Color textColor;
    }

    /// <summary>One control that an OnGUI pass drew: "box", "label", "button" or "texture".</summary>
    public sealed record Drawn(string Kind, Rect Rect, string Text, GUIStyle Style, Texture Texture);

    public static class GUI
    {
        public static GUISkin skin;
        public static int depth;

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Engine.Drawn.Add(new Drawn("button", position, text, style, null));
            bool clicked = Engine.tap is (float x, float y) && position.Contains(x, y);
            if (clicked)
                Engine.tap = null;
            return clicked;
        }

        public static void Box(Rect position, string text, GUIStyle style)
        {
            Engine.Drawn.Add(new Drawn("box", position, text, style, null));
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            Engine.Drawn.Add(new Drawn("label", position, text, style, null));
        }

        public static void DrawTexture(Rect position, Texture image)
        {
            Engine.Drawn.Add(new Drawn("texture", position, null, null, image));
        }
    }

    public static class Screen
    {
        public static int width => 1280;
        public static int height => 720;
    }
}
