// Stand-in for Unity's immediate-mode GUI (GUI, GUILayout, GUISkin, GUIStyle): nothing is drawn.
// Each control records its text for Engine.Texts; a button, grid cell or toggle reports the
// pending click of Engine.Click once, and none does while GUI.enabled is false.
namespace UnityEngine {

	public class GUIStyle {
		public int fontSize;
	}

	public class GUISkin : Object {
		public GUIStyle label = new GUIStyle();
		public GUIStyle button = new GUIStyle();
		public GUIStyle box = new GUIStyle();
	}

	public class GUILayoutOption {
	}

	public static class GUI {
		public delegate void WindowFunction(int id);

		public static GUISkin skin;
		public static bool enabled = true;

		public static bool Button(Rect position, string text) {
			return Engine.Control(text, true);
		}

		public static void Label(Rect position, string text) {
			Engine.Control(text, false);
		}

		public static int SelectionGrid(Rect position, int selected, string[] texts, int xCount) {
			for (int i = 0; i < texts.Length; i++) {
				if (Engine.Control(texts[i], true)) {
					selected = i;
				}
			}
			return selected;
		}

		// The window's function runs at once.
		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text) {
			Engine.Control(text, false);
			func(id);
			return clientRect;
		}

		/// <summary>
		/// This stub has an empty body; in Unity this brings the window to the front.
		/// </summary>
		public static void BringWindowToFront(int windowID) {
		}

		public static void BeginGroup(Rect position) {
		}

		public static void EndGroup() {
		}
	}

	public static class GUILayout {
		public static void Label(string text, params GUILayoutOption[] options) {
			Engine.Control(text, false);
		}

		public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) {
			Engine.Control(text, false);
		}

		public static void Label(Texture image, params GUILayoutOption[] options) {
		}

		public static bool Button(string text, params GUILayoutOption[] options) {
			return Engine.Control(text, true);
		}

		public static void Box(string text, params GUILayoutOption[] options) {
			Engine.Control(text, false);
		}

		public static bool Toggle(bool value, string text, params GUILayoutOption[] options) {
			return Engine.Control(text, true) ? !value : value;
		}

		public static void Space(float pixels) {
		}

		public static void FlexibleSpace() {
		}

		public static void BeginVertical() {
		}

		public static void EndVertical() {
		}

		public static void BeginHorizontal() {
		}

		public static void EndHorizontal() {
		}

		public static void BeginArea(Rect screenRect) {
		}

		public static void EndArea() {
		}

		/// <summary>
		/// Returns the position unchanged; Unity's scroll view returns the position after the user
		/// scrolls.
		/// </summary>
		public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) {
			return scrollPosition;
		}

		public static void EndScrollView() {
		}

		public static GUILayoutOption Width(float width) {
			return new GUILayoutOption();
		}

		public static GUILayoutOption Height(float height) {
			return new GUILayoutOption();
		}
	}
}
