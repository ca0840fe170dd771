// Stand-in for the Unity engine (UnityEngine, Unity 4 API): objects, components, coroutines,
// time, audio, resources and the application. A plain stand-in, not the engine: nothing is drawn
// or heard. Only the members this project calls. The frame loop is in Engine.cs, IMGUI in GUI.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Tests")]

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		// A destroyed object compares == null, as in Unity.
		internal virtual bool gone { get { return destroyed; } }

		/// <summary>
		/// Destruction takes effect at once here; Unity destroys the object after the current
		/// Update loop.
		/// </summary>
		public static void Destroy(Object obj) {
			GameObject go = obj as GameObject;
			if ((object)go != null) {
				go.Kill();
			} else if ((object)obj != null) {
				obj.destroyed = true;
			}
		}

		public static void DontDestroyOnLoad(Object target) {
			GameObject go = target as GameObject;
			if ((object)go != null) {
				go.kept = true;
			}
		}

		/// <summary>
		/// Only a GameObject can be cloned here, and a component throws InvalidCastException; Unity
		/// also clones a component's object.
		/// </summary>
		public static Object Instantiate(Object original) {
			return ((GameObject)original).Clone();
		}

		public static bool operator ==(Object a, Object b) {
			bool aNull = (object)a == null || a.gone;
			bool bNull = (object)b == null || b.gone;
			if (aNull || bNull) {
				return aNull && bNull;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals(object other) {
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode() {
			return base.GetHashCode();
		}
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component>();
		internal bool activeSelf = true;
		internal bool kept;
		public string tag;
		public Transform transform;

		public GameObject(string name) {
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		internal bool activeInHierarchy {
			get { return activeSelf && ((object)transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		// Runs Awake at once, as Unity does.
		public T AddComponent<T>() where T : Component {
			T c = (T)Activator.CreateInstance(typeof(T), true);
			Attach(c);
			return c;
		}

		void Attach(Component c) {
			c.gameObject = this;
			components.Add(c);
			// Awake runs here even on an inactive object; Unity waits until the object becomes
			// active.
			Engine.Call(c, "Awake");
		}

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponentsInChildren<T>() where T : Component {
			List<T> found = new List<T>(components.OfType<T>());
			foreach (Transform child in transform.children) {
				found.AddRange(child.gameObject.GetComponentsInChildren<T>());
			}
			return found.ToArray();
		}

		/// <summary>
		/// Only sets the flag; Unity also calls OnEnable or OnDisable on the object's behaviours.
		/// </summary>
		public void SetActive(bool value) {
			activeSelf = value;
		}

		internal void Kill() {
			destroyed = true;
			foreach (Transform child in transform.children.ToArray()) {
				child.gameObject.Kill();
			}
			transform.parent = null;
		}

		internal GameObject Clone() {
			GameObject copy = new GameObject(name);
			copy.tag = tag;
			copy.activeSelf = activeSelf;
			copy.transform.localPosition = transform.localPosition;
			foreach (Component c in components) {
				if (!(c is Transform)) {
					copy.Attach(c.Copy());
				}
			}
			foreach (Transform child in transform.children) {
				child.gameObject.Clone().transform.parent = copy.transform;
			}
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return gameObject.audio; } }

		internal override bool gone { get { return destroyed || gameObject.gone; } }

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}

		internal Component Copy() {
			Component c = (Component)MemberwiseClone();
			MonoBehaviour b = c as MonoBehaviour;
			if ((object)b != null) {
				b.started = false;
			}
			return c;
		}
	}

	public class Transform : Component {
		public Vector3 localPosition;
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			set {
				if ((object)parentTransform != null) {
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if ((object)value != null) {
					value.children.Add(this);
				}
			}
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		// Runs the routine to its first yield at once.
		public Coroutine StartCoroutine(IEnumerator routine) {
			Coroutine c = new Coroutine(this, routine);
			Engine.routines.Add(c);
			c.Advance();
			return c;
		}
	}

	public class Coroutine {
		readonly MonoBehaviour owner;
		readonly IEnumerator body;
		object waitFor;
		float waitUntil;
		int ranFrame;
		internal bool done;

		internal Coroutine(MonoBehaviour owner, IEnumerator body) {
			this.owner = owner;
			this.body = body;
		}

		// Called once a frame: null waits a frame, WaitForSeconds waits on Time.time, a Coroutine
		// waits until it has ended.
		internal void Step() {
			if (owner == null) {
				done = true;
			}
			Coroutine inner = waitFor as Coroutine;
			if (done || ranFrame == Engine.frameCount || inner != null && !inner.done || waitFor is WaitForSeconds && Time.time < waitUntil) {
				return;
			}
			Advance();
		}

		internal void Advance() {
			ranFrame = Engine.frameCount;
			if (!body.MoveNext()) {
				done = true;
				return;
			}
			waitFor = body.Current;
			WaitForSeconds wait = waitFor as WaitForSeconds;
			if (wait != null) {
				waitUntil = Time.time + wait.seconds;
			}
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public class Collider : Component {
		public bool enabled = true;
	}

	public class GUITexture : Behaviour {
		public Texture texture;
	}

	public class Texture : Object {
	}

	public class Texture2D : Texture {
		/// <summary>
		/// The width and height are ignored here; a Unity texture has those dimensions.
		/// </summary>
		public Texture2D(int width, int height) {
		}
	}

	public class TextAsset : Object {
		public string text;
	}

	// Loads a text file from the Resources folder beside the program.
	public static class Resources {
		public static Object Load(string path) {
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			if (!File.Exists(file)) {
				return null;
			}
			TextAsset asset = new TextAsset();
			asset.name = path;
			asset.text = File.ReadAllText(file);
			return asset;
		}
	}

	public enum AudioRolloffMode { Custom }

	public class AudioClip : Object {
		public float length;

		// A silent clip of the given length.
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) {
			AudioClip clip = new AudioClip();
			clip.name = name;
			clip.length = (float)lengthSamples / frequency;
			return clip;
		}
	}

	// Plays for the clip's length of Time.time, or until stopped when it loops.
	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;
		public bool mute;
		public AudioRolloffMode rolloffMode;
		public float maxDistance;
		bool playing;
		float playedAt;

		public bool isPlaying {
			get { return playing && clip != null && (loop || Time.time - playedAt < clip.length); }
		}

		public void Play() {
			playing = true;
			playedAt = Time.time;
		}

		public void Stop() {
			playing = false;
		}
	}

	public struct Vector2 {
		public float x;
		public float y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Rect {
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute {
	}

	public static class Time {
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Random {
		static readonly System.Random random = new System.Random();

		// The upper bound is excluded.
		public static int Range(int min, int max) {
			return max <= min ? min : random.Next(min, max);
		}
	}

	public static class Mathf {
		public static float Lerp(float a, float b, float t) {
			t = Math.Clamp(t, 0f, 1f);
			return a + (b - a) * t;
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public static class Screen {
		/// <summary>
		/// Always 1280 here, so GameManager.lowWidth is always false; Unity reports the real screen
		/// width.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public static class Application {
		public static bool isLoadingLevel { get { return false; } }
		public static string loadedLevelName { get; private set; }

		// No genuine build runs here, so this answers false. Only a test may set it.
		public static bool genuine { get; internal set; }

		public static void Quit() {
			Engine.QuitAsked = true;
		}

		// Destroys the scene's objects that DontDestroyOnLoad did not keep.
		public static void LoadLevel(string name) {
			// Destroys objects and sets the name at once and builds no scene objects; Unity loads
			// the named scene's objects after the current frame.
			foreach (GameObject go in Engine.objects.ToArray()) {
				if (!go.kept && (object)go.transform.parent == null) {
					Object.Destroy(go);
				}
			}
			loadedLevelName = name;
		}
	}
}
