// Stand-in for the engine: GUI calls draw nothing, they record what they would draw; input comes
// from the host.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public static class GUI
    {
        public static GUISkin skin { get; set; } = new GUISkin();

        // What the frame draws, one line a call, for the host to print and tests to read.
        public static readonly List<string> drawn = new List<string>();
        // The engine's layout pass: nothing is drawn and no button is pressed.
        internal static bool layout;
        static bool clicked;

        internal static void Begin()
        {
            drawn.Clear();
            clicked = false;
        }

        static void Record(string line, Rect position)
        {
            if (!layout)
                drawn.Add(string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3} {4}", line,
                    Round(position.x), Round(position.y), Round(position.width), Round(position.height)));
        }

        static double Round(float value)
        {
            return Math.Round(value, MidpointRounding.AwayFromZero);
        }

        public static void DrawTexture(Rect position, Texture image)
        {
            Record("texture " + image?.name, position);
        }

        // In the frame a tap is released, the first button drawn under it is pressed.
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Record("button " + style?.name, position);
            if (layout || clicked || !Input.released || !position.Contains(Input.x, Input.y))
                return false;
            clicked = true;
            return true;
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            if (!layout)
                drawn.Add(string.Format(CultureInfo.InvariantCulture, "label {0} {1} {2} \"{3}\"", style?.name,
                    Round(position.x), Round(position.y), text));
        }
    }

    public static class GUILayout
    {
        // No layout is done: the button stands at the top left with no size.
        public static bool Button(Texture image)
        {
            return GUI.Button(new Rect(0, 0, 0, 0), image?.name, GUI.skin.button);
        }
    }

    public static class Screen
    {
        public static int width { get { return 1000; } }
        public static int height { get { return 600; } }
        public static bool showCursor { get; set; }
        public static bool lockCursor { get; set; }
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        static bool mouse;
        internal static bool released;
        internal static float x, y;

        public static bool GetKey(KeyCode key)
        {
            return keys.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return keys.Contains(key);
        }

        public static bool anyKey { get { return keys.Count > 0 || mouse; } }

        // Host side: a key is down for the next frame; a tap is down the next frame and released
        // at x, y the frame after.
        public static void Press(KeyCode key)
        {
            keys.Add(key);
        }

        public static void Tap(float x, float y)
        {
            mouse = true;
            Input.x = x;
            Input.y = y;
        }

        internal static void Next()
        {
            keys.Clear();
            released = mouse;
            mouse = false;
        }
    }

    public static class Time
    {
        public static float deltaTime { get { return Engine.frameTime; } }
    }
}
