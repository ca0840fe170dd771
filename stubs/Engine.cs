// Stand-in for the Unity player's loop, the host-facing part of the engine stand-in: a frame
// (Time.time moves a fixed step; Start once for new behaviours, Update, coroutines, OnGUI), a
// click (the text of the control that the next OnGUI pass clicks) and the texts that the last
// OnGUI pass drew. Unity calls these methods by name, private ones too.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		internal const float step = 0.125f;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Coroutine> routines = new List<Coroutine>();
		internal static int frameCount;
		static List<string> drawing = new List<string>();
		static string pendingClick;

		public static bool QuitAsked { get; internal set; }
		public static List<string> Texts { get; private set; } = new List<string>();

		public static void Frame() {
			frameCount++;
			Time.deltaTime = step;
			Time.time = frameCount * step;
			objects.RemoveAll(o => o.gone);
			foreach (MonoBehaviour b in Live()) {
				if (!b.started) {
					b.started = true;
					Call(b, "Start");
				}
			}
			foreach (MonoBehaviour b in Live()) {
				Call(b, "Update");
			}
			foreach (Coroutine c in routines.ToArray()) {
				c.Step();
			}
			routines.RemoveAll(c => c.done);
			drawing = new List<string>();
			foreach (MonoBehaviour b in Live()) {
				Call(b, "OnGUI");
			}
			Texts = drawing;
			pendingClick = null;
		}

		public static void Click(string text) {
			pendingClick = text;
		}

		// Records a control's text; a clickable one whose text holds the pending click reports it once.
		internal static bool Control(string text, bool clickable) {
			drawing.Add(text);
			if (clickable && GUI.enabled && pendingClick != null && text != null && text.Contains(pendingClick)) {
				pendingClick = null;
				return true;
			}
			return false;
		}

		static List<MonoBehaviour> Live() {
			return objects.Where(o => !o.gone && o.activeInHierarchy)
				.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		internal static void Call(Component c, string method) {
			MonoBehaviour b = c as MonoBehaviour;
			MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if (m == null || c.gone || (object)b != null && !b.enabled) {
				return;
			}
			// As in Unity, an exception ends this call only: it is logged and the frame goes on.
			try {
				m.Invoke(c, null);
			} catch (TargetInvocationException e) {
				Debug.Log(e.InnerException);
			}
		}
	}
}
