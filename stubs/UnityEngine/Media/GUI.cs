// Stand-in for Unity's immediate-mode GUI (GUI, GUILayout, GUIStyle, GUISkin, GUIContent, GUIUtility, Event) and Gizmos (host engine, not rebuilt).
// Nothing is drawn; a label prints "[text] Object: text" when its owner's OnGUI did not show that text the pass before.
// Controls return their input unchanged, except that GUI.PressNext(label) makes the next
// Button/Toggle/SelectionGrid/Toolbar drawn with that label act as clicked, once.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    [Serializable]
    public class RectOffset
    {
        public int left, right, top, bottom;
        public RectOffset() { }
        public RectOffset(int left, int right, int top, int bottom) { this.left = left; this.right = right; this.top = top; this.bottom = bottom; }
        public int horizontal => left + right;
        public int vertical => top + bottom;
    }

    [Serializable]
    public class GUIContent
    {
        public string text { get; set; } = "";
        public Texture image { get; set; }
        public string tooltip { get; set; } = "";
        public static readonly GUIContent none = new GUIContent("");
        public GUIContent() { }
        public GUIContent(string text) { this.text = text ?? ""; }
        public GUIContent(Texture image) { this.image = image; }
        public GUIContent(string text, Texture image) { this.text = text ?? ""; this.image = image; }
        public GUIContent(string text, string tooltip) { this.text = text ?? ""; this.tooltip = tooltip ?? ""; }
    }

    [Serializable]
    public sealed class GUIStyleState { public Texture2D background { get; set; } public Color textColor { get; set; } = Color.black; }

    [Serializable]
    public sealed class GUIStyle
    {
        public string name { get; set; } = "";
        public GUIStyleState normal { get; set; } = new GUIStyleState();
        public GUIStyleState hover { get; set; } = new GUIStyleState();
        public GUIStyleState active { get; set; } = new GUIStyleState();
        public RectOffset margin { get; set; } = new RectOffset();
        public RectOffset padding { get; set; } = new RectOffset();
        public Font font { get; set; }
        public int fontSize { get; set; }
        public FontStyle fontStyle { get; set; }
        public TextAnchor alignment { get; set; }
        public bool wordWrap { get; set; }
        public bool richText { get; set; } = true;
        public float fixedWidth { get; set; }
        public float fixedHeight { get; set; }
        public float lineHeight => (fontSize > 0 ? fontSize : 13) * 1.25f;
        public GUIStyle() { }
        /// <summary>
        /// The copy shares the same GUIStyleState and RectOffset objects with the source, so
        /// changing copy.normal.textColor or copy.padding.left also changes the source; Unity's
        /// copy is independent.
        /// </summary>
        public GUIStyle(GUIStyle other) { if (other != null) foreach (var p in typeof(GUIStyle).GetProperties()) if (p.CanWrite) p.SetValue(this, p.GetValue(other)); }
        public static implicit operator GUIStyle(string str) => GUI.skin.GetStyle(str);

        /// <summary>Rough text metrics: about 0.55 em per character, 1.25 em per line, plus padding.</summary>
        public Vector2 CalcSize(GUIContent content)
        {
            string t = content?.text ?? "";
            int fs = fontSize > 0 ? fontSize : 13, longest = 0, lines = 1, cur = 0;
            foreach (char c in t) { if (c == '\n') { lines++; cur = 0; } else if (++cur > longest) longest = cur; }
            return new Vector2(fixedWidth > 0f ? fixedWidth : (float)Math.Ceiling(longest * fs * 0.55f) + padding.horizontal,
                               fixedHeight > 0f ? fixedHeight : (float)Math.Ceiling(lines * lineHeight) + padding.vertical);
        }
        public float CalcHeight(GUIContent content, float width) => CalcSize(content).y;
    }

    public sealed class GUISkin : ScriptableObject
    {
        public Font font { get; set; }
        public GUIStyle box { get; set; } = new GUIStyle { name = "box", padding = new RectOffset(4, 4, 4, 4) };
        public GUIStyle label { get; set; } = new GUIStyle { name = "label", padding = new RectOffset(2, 2, 1, 2) };
        public GUIStyle textField { get; set; } = new GUIStyle { name = "textfield", padding = new RectOffset(3, 3, 1, 2) };
        public GUIStyle button { get; set; } = new GUIStyle { name = "button", padding = new RectOffset(6, 6, 3, 3), alignment = TextAnchor.MiddleCenter };
        public GUIStyle toggle { get; set; } = new GUIStyle { name = "toggle", padding = new RectOffset(15, 0, 3, 0) };
        public GUIStyle window { get; set; } = new GUIStyle { name = "window", padding = new RectOffset(8, 8, 20, 8) };
        public GUIStyle[] customStyles { get; set; } = new GUIStyle[0];
        public GUIStyle FindStyle(string styleName)
        {
            foreach (var s in new[] { box, label, textField, button, toggle, window }) if (string.Equals(s.name, styleName, StringComparison.OrdinalIgnoreCase)) return s;
            foreach (var s in customStyles) if (s != null && string.Equals(s.name, styleName, StringComparison.OrdinalIgnoreCase)) return s;
            return null;
        }
        /// <summary>
        /// An unknown name silently gives a fresh style here; Unity logs that the style was not
        /// found and returns the skin's error style.
        /// </summary>
        public GUIStyle GetStyle(string styleName) => FindStyle(styleName) ?? new GUIStyle { name = styleName ?? "" };
    }

    public sealed class Event
    {
        public EventType type { get; set; } = EventType.Repaint;
        public Vector2 mousePosition { get; set; }
        public Vector2 delta { get; set; }
        public int button { get; set; }
        public KeyCode keyCode { get; set; }
        public char character { get; set; }
        public bool shift { get; set; }
        public bool control { get; set; }
        public bool alt { get; set; }
        /// <summary>
        /// Only the host replaces this; no input is turned into events, so type stays Repaint
        /// unless set, while Unity sets a new current event for each one it processes.
        /// </summary>
        public static Event current { get; set; } = new Event();
        public void Use() { type = EventType.Used; }
    }

    public sealed class GUILayoutOption { internal GUILayoutOption() { } }

    public class GUI
    {
        static readonly List<string> s_Presses = new List<string>();
        static GUISkin s_Skin;
        static readonly Stack<Matrix4x4> s_Groups = new Stack<Matrix4x4>();

        /// <summary>Host API: the next Button/RepeatButton/Toggle/SelectionGrid/Toolbar drawn with this label
        /// (GUI or GUILayout) acts as clicked, once. Several may be queued.</summary>
        public static void PressNext(string label) { lock (s_Presses) s_Presses.Add(label ?? ""); }
        /// <summary>Labels pressed with PressNext that no control has taken yet.</summary>
        public static IReadOnlyList<string> PendingPresses { get { lock (s_Presses) return s_Presses.ToArray(); } }
        internal static bool Take(string label)
        {
            lock (s_Presses)
            {
                int i = enabled ? s_Presses.IndexOf(label ?? "") : -1;
                if (i < 0) return false;
                s_Presses.RemoveAt(i); changed = true;
                return true;
            }
        }
        internal static int Pick(int selected, string[] texts)
        {
            for (int i = 0; texts != null && i < texts.Length; i++) if (Take(texts[i])) return i;
            return selected;
        }
        // The component whose OnGUI runs, and the label texts each owner showed in this and the last OnGUI pass.
        internal static Component s_Owner;
        static Dictionary<Component, HashSet<string>> s_Shown = new Dictionary<Component, HashSet<string>>(), s_WasShown = s_Shown;
        internal static void NextPass() { s_WasShown = s_Shown; s_Shown = new Dictionary<Component, HashSet<string>>(); }
        internal static void Show(string text)
        {
            if (s_Owner == null || string.IsNullOrEmpty(text)) return;
            if (!s_Shown.TryGetValue(s_Owner, out var now)) s_Shown[s_Owner] = now = new HashSet<string>();
            if (now.Add(text) && !(s_WasShown.TryGetValue(s_Owner, out var was) && was.Contains(text))) Host.Print("[text] " + s_Owner.gameObject.name + ": " + text);
        }
        internal static void ResetHostState()
        {
            s_Owner = null; s_Shown.Clear(); NextPass();
            lock (s_Presses) s_Presses.Clear();
            s_Skin = null; s_Groups.Clear(); matrix = Matrix4x4.identity; color = backgroundColor = contentColor = Color.white;
            enabled = true; changed = false; depth = 0; Event.current = new Event();
        }

        public static GUISkin skin { get => s_Skin ??= ScriptableObject.CreateInstance<GUISkin>(); set => s_Skin = value; }
        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
        public static Color color { get; set; } = Color.white;
        public static Color backgroundColor { get; set; } = Color.white;
        public static Color contentColor { get; set; } = Color.white;
        public static bool enabled { get; set; } = true;
        public static bool changed { get; set; }
        public static int depth { get; set; }

        public static void Label(Rect position, string text) => Show(text);
        public static void Label(Rect position, GUIContent content) => Show(content?.text);
        public static void Label(Rect position, string text, GUIStyle style) => Show(text);
        /// <summary>
        /// Box text goes through no Show call, so it is never printed as Label text is; Unity draws
        /// it.
        /// </summary>
        public static void Box(Rect position, string text) { }
        public static void Box(Rect position, string text, GUIStyle style) { }
        public static void DrawTexture(Rect position, Texture image) { }
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend = true, float imageAspect = 0f) { }
        public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords, bool alphaBlend = true) { }
        public static bool Button(Rect position, string text) => Take(text);
        public static bool Button(Rect position, GUIContent content) => Take(content?.text);
        public static bool Button(Rect position, string text, GUIStyle style) => Take(text);
        /// <summary>
        /// Returns true once per PressNext; Unity's RepeatButton stays true every frame while it is
        /// held.
        /// </summary>
        public static bool RepeatButton(Rect position, string text) => Take(text);
        public static bool Toggle(Rect position, bool value, string text) => Take(text) ? !value : value;
        public static bool Toggle(Rect position, bool value, string text, GUIStyle style) => Take(text) ? !value : value;
        public static int Toolbar(Rect position, int selected, string[] texts) => Pick(selected, texts);
        public static int SelectionGrid(Rect position, int selected, string[] texts, int xCount) => Pick(selected, texts);
        public static string TextField(Rect position, string text) => text;
        public static string TextField(Rect position, string text, int maxLength) => text;
        public static string TextField(Rect position, string text, GUIStyle style) => text;
        public static string PasswordField(Rect position, string password, char maskChar) => password;
        public static string TextArea(Rect position, string text) => text;
        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue) => value;
        public static float VerticalSlider(Rect position, float value, float topValue, float bottomValue) => value;
        public static void BeginGroup(Rect position) { s_Groups.Push(matrix); matrix = matrix * Matrix4x4.Translate(new Vector3(position.x, position.y, 0f)); }
        public static void BeginGroup(Rect position, GUIStyle style) => BeginGroup(position);
        public static void EndGroup() { if (s_Groups.Count > 0) matrix = s_Groups.Pop(); }
        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect) { BeginGroup(position); return scrollPosition; }
        public static void EndScrollView() => EndGroup();
        public delegate void WindowFunction(int id);
        /// <summary>Runs the window's function at once, so its controls take presses too.</summary>
        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text) { BeginGroup(clientRect); try { func?.Invoke(id); } finally { EndGroup(); } return clientRect; }
        /// <summary>
        /// Does nothing, and Window returns clientRect unchanged, so windows never move; Unity lets
        /// the user drag them.
        /// </summary>
        public static void DragWindow() { }
        static string s_Focused = "";
        /// <summary>
        /// The name is dropped, so GetNameOfFocusedControl just returns the last FocusControl
        /// argument whether or not such a control exists; Unity returns the name of the control
        /// that holds keyboard focus.
        /// </summary>
        public static void SetNextControlName(string name) { }
        public static string GetNameOfFocusedControl() => s_Focused;
        public static void FocusControl(string name) { s_Focused = name ?? ""; }
    }

    public class GUILayout
    {
        static readonly GUILayoutOption s_Option = new GUILayoutOption();
        /// <summary>
        /// Every layout option returns one shared object that carries no size, so widths and
        /// heights are discarded; Unity returns an option holding the value.
        /// </summary>
        public static GUILayoutOption Width(float width) => s_Option;
        public static GUILayoutOption Height(float height) => s_Option;
        public static GUILayoutOption MinWidth(float minWidth) => s_Option;
        public static GUILayoutOption MaxWidth(float maxWidth) => s_Option;
        public static GUILayoutOption ExpandWidth(bool expand) => s_Option;
        public static GUILayoutOption ExpandHeight(bool expand) => s_Option;
        public static void Label(string text, params GUILayoutOption[] options) => GUI.Show(text);
        public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) => GUI.Show(text);
        public static void Box(string text, params GUILayoutOption[] options) { }
        public static bool Button(string text, params GUILayoutOption[] options) => GUI.Take(text);
        public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options) => GUI.Take(text);
        public static bool Button(GUIContent content, params GUILayoutOption[] options) => GUI.Take(content?.text);
        public static bool RepeatButton(string text, params GUILayoutOption[] options) => GUI.Take(text);
        public static bool Toggle(bool value, string text, params GUILayoutOption[] options) => GUI.Take(text) ? !value : value;
        public static int Toolbar(int selected, string[] texts, params GUILayoutOption[] options) => GUI.Pick(selected, texts);
        public static int SelectionGrid(int selected, string[] texts, int xCount, params GUILayoutOption[] options) => GUI.Pick(selected, texts);
        public static string TextField(string text, params GUILayoutOption[] options) => text;
        public static string TextField(string text, int maxLength, params GUILayoutOption[] options) => text;
        public static string TextField(string text, GUIStyle style, params GUILayoutOption[] options) => text;
        public static string TextArea(string text, params GUILayoutOption[] options) => text;
        public static float HorizontalSlider(float value, float leftValue, float rightValue, params GUILayoutOption[] options) => value;
        public static void Space(float pixels) { }
        public static void FlexibleSpace() { }
        public static void BeginHorizontal(params GUILayoutOption[] options) { }
        public static void BeginHorizontal(GUIStyle style, params GUILayoutOption[] options) { }
        public static void EndHorizontal() { }
        public static void BeginVertical(params GUILayoutOption[] options) { }
        public static void BeginVertical(GUIStyle style, params GUILayoutOption[] options) { }
        public static void EndVertical() { }
        public static void BeginArea(Rect screenRect) => GUI.BeginGroup(screenRect);
        public static void BeginArea(Rect screenRect, GUIStyle style) => GUI.BeginGroup(screenRect);
        public static void EndArea() => GUI.EndGroup();
        public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) => scrollPosition;
        public static void EndScrollView() { }
        public static Rect Window(int id, Rect screenRect, GUI.WindowFunction func, string text, params GUILayoutOption[] options) => GUI.Window(id, screenRect, func, text);
    }

    public class GUIUtility
    {
        public static int hotControl { get; set; }
        public static int keyboardControl { get; set; }
        public static Vector2 GUIToScreenPoint(Vector2 guiPoint) => GUI.matrix.MultiplyPoint3x4(guiPoint);
        public static Vector2 ScreenToGUIPoint(Vector2 screenPoint) => GUI.matrix.inverse.MultiplyPoint3x4(screenPoint);
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
        {
            Vector3 p = GUIToScreenPoint(pivotPoint);
            GUI.matrix = Matrix4x4.Translate(p) * Matrix4x4.Rotate(Quaternion.Euler(0f, 0f, angle)) * Matrix4x4.Translate(-p) * GUI.matrix;
        }
        public static void ScaleAroundPivot(Vector2 scale, Vector2 pivotPoint)
        {
            Vector3 p = GUIToScreenPoint(pivotPoint);
            GUI.matrix = Matrix4x4.Translate(p) * Matrix4x4.Scale(new Vector3(scale.x, scale.y, 1f)) * Matrix4x4.Translate(-p) * GUI.matrix;
        }
    }

    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;
        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
        /// <summary>
        /// All Gizmos draw calls do nothing; only color and matrix keep their values.
        /// </summary>
        public static void DrawLine(Vector3 from, Vector3 to) { }
        public static void DrawRay(Ray r) { }
        public static void DrawRay(Vector3 from, Vector3 direction) { }
        public static void DrawSphere(Vector3 center, float radius) { }
        public static void DrawWireSphere(Vector3 center, float radius) { }
        public static void DrawCube(Vector3 center, Vector3 size) { }
        public static void DrawWireCube(Vector3 center, Vector3 size) { }
        internal static void ResetHostState() { color = Color.white; matrix = Matrix4x4.identity; }
    }
}
