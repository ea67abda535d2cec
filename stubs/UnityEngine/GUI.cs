// Stand-in for Unity's engine API (UnityEngine): the immediate-mode GUI. Each control call is
// recorded into the current frame (kind, absolute rect, text or texture name, style name) and
// reacts to that frame's input; the player stand-in starts and ends frames through Frame.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight }

    public class GUIStyleState
    {
        public Texture2D background;
        public Color textColor;
    }

    public class GUIStyle
    {
        public string name = string.Empty;
        public GUIStyleState normal = new GUIStyleState();
        public int fontSize;
        public FontStyle fontStyle;
        public TextAnchor alignment;

        public GUIStyle() { }

        public GUIStyle(string name) { this.name = name; }

        /// <summary>A string used as a style is the current skin's style of that name.</summary>
        public static implicit operator GUIStyle(string name) { return GUI.skin.GetStyle(name); }
    }

    /// <summary>Answers any style name with a style of that name.</summary>
    public class GUISkin : Object
    {
        private readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();

        public GUIStyle GetStyle(string styleName)
        {
            GUIStyle s;
            // An unknown name creates and keeps a new style of that name, so every lookup
            // succeeds. Unity's GetStyle instead logs a warning and returns a fallback error
            // style.
            if (!styles.TryGetValue(styleName, out s)) styles[styleName] = s = new GUIStyle(styleName);
            return s;
        }
    }

    public class GUIContent
    {
        public string text = string.Empty;
        public string tooltip = string.Empty;
        public Texture image;

        public GUIContent() { }
        public GUIContent(string text) { this.text = text; }
        public GUIContent(Texture image) { this.image = image; }
    }

    public static class GUIUtility
    {
        private static int lastId;
        /// <summary>
        /// The id only ever counts up, so the same control gets a new id on every call. Unity
        /// restarts the count for each OnGUI pass, so a control keeps its id as long as the call
        /// order stays the same.
        /// </summary>
        public static int GetControlID(FocusType focus) { return ++lastId; }

        /// <summary>Rotation has nothing to show in text, so it does nothing.</summary>
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint) { }
    }

    /// <summary>The host's side of the engine: the player begins and ends each frame here and reads what was drawn.</summary>
    public static class Frame
    {
        public class Control
        {
            public string Kind, Text, Style;
            public Rect Rect;
            public override string ToString()
            {
                return string.Format("{0} {1} \"{2}\"{3}", Kind, Rect, Text, string.IsNullOrEmpty(Style) ? "" : " [" + Style + "]");
            }
        }

        public static string LevelToLoad;
        public static bool QuitRequested;
        internal static float deltaTime;
        internal static Vector2? click;
        internal static int button;
        internal static Vector2 mouse = new Vector2(-1, -1);
        internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static string typed;
        internal static string focus;
        internal static Event current = new Event { type = EventType.Repaint };
        internal static bool modalWasOpen, modalOpen;
        internal static int modalDepth;
        internal static Stack<Vector2> offsets = new Stack<Vector2>();
        internal static string tooltip = string.Empty;
        private static List<Control> drawing = new List<Control>();

        /// <summary>The controls of the last finished frame, in call order.</summary>
        public static List<Control> Last = new List<Control>();

        /// <summary>Starts a frame: click is where a mouse button went up this frame, typed the text typed.</summary>
        public static void Begin(float delta, Vector2? clickAt, int mouseButton, string text, IEnumerable<KeyCode> pressed)
        {
            deltaTime = delta;
            click = clickAt;
            button = mouseButton;
            if (clickAt != null) mouse = clickAt.Value;
            typed = text;
            keys = new HashSet<KeyCode>(pressed);
            // A click becomes only a MouseUp event, with no MouseDown before it and no separate
            // Layout pass. Unity delivers each of these as its own event.
            current = new Event { type = clickAt != null ? EventType.MouseUp : EventType.Repaint, button = mouseButton, clickCount = clickAt != null ? 1 : 0, mousePosition = mouse };
            drawing = new List<Control>();
            modalOpen = false;
            tooltip = string.Empty;
        }

        /// <summary>Called before each script's OnGUI, as each starts with a fresh GUI state.</summary>
        public static void BeginScript()
        {
            offsets.Clear();
            offsets.Push(new Vector2(0, 0));
            modalDepth = 0;
            GUI.skin = null;
        }

        public static void End()
        {
            modalWasOpen = modalOpen;
            Last = drawing;
        }

        internal static Rect Abs(Rect r)
        {
            Vector2 o = offsets.Peek();
            return new Rect(r.x + o.x, r.y + o.y, r.width, r.height);
        }

        internal static Rect Record(string kind, Rect r, string text, GUIStyle style, string tip = null)
        {
            Rect abs = Abs(r);
            drawing.Add(new Control { Kind = kind, Rect = abs, Text = text ?? string.Empty, Style = style == null ? null : style.name });
            if (abs.Contains(mouse)) tooltip = tip ?? string.Empty;
            return abs;
        }

        /// <summary>The first control whose rect holds the click takes it; while a modal window is open only its own controls may.</summary>
        internal static bool TakeClick(Rect abs)
        {
            if (click == null || (modalWasOpen && modalDepth == 0) || !abs.Contains(click.Value)) return false;
            click = null;
            return true;
        }
    }

    public static class GUI
    {
        public delegate void WindowFunction(int id);

        private static GUISkin mSkin;
        private static readonly GUISkin defaultSkin = new GUISkin { name = "default" };

        public static GUISkin skin
        {
            get { return mSkin ?? defaultSkin; }
            set { mSkin = value; }
        }

        /// <summary>The tooltip of the control under the mouse drawn so far in the frame.</summary>
        public static string tooltip { get { return Frame.tooltip; } }

        private static string Name(Texture t) { return t == null ? string.Empty : t.name; }
        private static string Text(GUIContent c) { return c == null ? string.Empty : (c.image != null ? c.image.name : c.text); }

        public static bool Button(Rect r, string text) { return Button(r, new GUIContent(text), skin.GetStyle("button")); }
        public static bool Button(Rect r, Texture image) { return Button(r, new GUIContent(image), skin.GetStyle("button")); }
        public static bool Button(Rect r, string text, GUIStyle style) { return Button(r, new GUIContent(text), style); }
        public static bool Button(Rect r, Texture image, GUIStyle style) { return Button(r, new GUIContent(image), style); }
        public static bool Button(Rect r, GUIContent content, GUIStyle style)
        {
            return Frame.TakeClick(Frame.Record("Button", r, Text(content), style, content == null ? null : content.tooltip));
        }

        public static void Label(Rect r, string text) { Label(r, new GUIContent(text), skin.GetStyle("label")); }
        public static void Label(Rect r, Texture image) { Label(r, new GUIContent(image), skin.GetStyle("label")); }
        public static void Label(Rect r, string text, GUIStyle style) { Label(r, new GUIContent(text), style); }
        public static void Label(Rect r, Texture image, GUIStyle style) { Label(r, new GUIContent(image), style); }
        public static void Label(Rect r, GUIContent content, GUIStyle style)
        {
            Frame.Record("Label", r, Text(content), style, content == null ? null : content.tooltip);
        }

        public static void Box(Rect r, Texture image) { Frame.Record("Box", r, Name(image), skin.GetStyle("box")); }
        public static void Box(Rect r, string text, GUIStyle style) { Frame.Record("Box", r, text, style); }

        public static void DrawTexture(Rect r, Texture image) { Frame.Record("Texture", r, Name(image), null); }

        public static string TextField(Rect r, string text) { return Field("TextField", r, text, null, skin.GetStyle("textfield")); }
        public static string PasswordField(Rect r, string password, char maskChar) { return Field("PasswordField", r, password, maskChar, skin.GetStyle("textfield")); }
        public static string TextArea(Rect r, string text) { return Field("TextArea", r, text, null, skin.GetStyle("textarea")); }
        public static string TextArea(Rect r, string text, GUIStyle style) { return Field("TextArea", r, text, null, style); }

        /// <summary>A click gives the field the keyboard focus; typed text is appended to the focused field.</summary>
        private static string Field(string kind, Rect r, string text, char? mask, GUIStyle style)
        {
            text = text ?? string.Empty;
            Rect abs = Frame.Abs(r);
            string id = kind + abs;
            if (Frame.TakeClick(abs)) Frame.focus = id;
            if (Frame.focus == id)
            {
                if (Frame.keys.Contains(KeyCode.Backspace) && text.Length > 0) text = text.Substring(0, text.Length - 1);
                if (Frame.typed != null) { text += Frame.typed; Frame.typed = null; }
            }
            Frame.Record(kind, r, mask == null ? text : new string(mask.Value, text.Length), style);
            return text;
        }

        public static bool Toggle(Rect r, bool value, string text)
        {
            Rect abs = Frame.Record("Toggle", r, (value ? "[x] " : "[ ] ") + text, skin.GetStyle("toggle"));
            return Frame.TakeClick(abs) ? !value : value;
        }

        public static int SelectionGrid(Rect r, int selected, GUIContent[] contents, int xCount, GUIStyle style)
        {
            contents = contents ?? new GUIContent[0];
            int rows = Math.Max(1, (contents.Length + xCount - 1) / xCount);
            float w = r.width / xCount, h = r.height / rows;
            for (int i = 0; i < contents.Length; i++)
            {
                Rect item = new Rect(r.x + (i % xCount) * w, r.y + (i / xCount) * h, w, h);
                if (Frame.TakeClick(Frame.Record(i == selected ? "GridItem*" : "GridItem", item, Text(contents[i]), style))) selected = i;
            }
            return selected;
        }

        public static Rect ModalWindow(int id, Rect clientRect, WindowFunction func, string text)
        {
            Frame.Record("Window", clientRect, text, skin.GetStyle("window"));
            Frame.modalOpen = true;
            Frame.modalDepth++;
            Rect abs = Frame.Abs(clientRect);
            Frame.offsets.Push(new Vector2(abs.x, abs.y));
            try { func(id); }
            finally { Frame.offsets.Pop(); Frame.modalDepth--; }
            return clientRect;
        }

        public static void BeginGroup(Rect position) { BeginGroup(position, (Texture)null); }
        public static void BeginGroup(Rect position, Texture image)
        {
            // Nothing is clipped to the group. Unity hides the parts of the group's contents that
            // fall outside its rect.
            Rect abs = Frame.Record("Group", position, Name(image), null);
            Frame.offsets.Push(new Vector2(abs.x, abs.y));
        }

        public static void EndGroup() { if (Frame.offsets.Count > 1) Frame.offsets.Pop(); }

        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical)
        {
            Rect abs = Frame.Abs(position);
            Frame.offsets.Push(new Vector2(abs.x - scrollPosition.x - viewRect.x, abs.y - scrollPosition.y - viewRect.y));
            // The scroll position comes back exactly as passed in, no scrollbars are recorded, and
            // nothing is clipped. Unity changes the position when the bars are dragged or the
            // wheel is turned.
            return scrollPosition;
        }

        public static void EndScrollView() { EndGroup(); }
    }
}
