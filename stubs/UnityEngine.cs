// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SocialPlatforms): only the members that the
// scripts and the example start use. No physics, rendering or sound output: Host builds scenes, drives frames and sends
// the messages, and the components keep the state a run can read.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>
		/// Only a GameObject is queued; a component passed here is ignored, whereas Unity removes
		/// that component.
		/// </summary>
		public static void Destroy (Object obj)
		{
			if (obj is GameObject o) Host.destroying.Add (o);
		}

		/// <summary>
		/// The cast makes a component throw here, whereas Unity keeps that component's GameObject.
		/// </summary>
		public static void DontDestroyOnLoad (Object target) { ((GameObject)target).kept = true; }

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator == (Object a, Object b)
		{
			if (b is null) return a is null || a.destroyed;
			if (a is null) return b.destroyed;
			return ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) { return !(a == b); }

		public override bool Equals (object other) { return ReferenceEquals (this, other); }

		public override int GetHashCode () { return base.GetHashCode (); }

		public override string ToString () { return name ?? GetType ().Name; }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		public readonly List<Component> components = new List<Component> ();
		internal bool kept;
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Host.objects.Add (this);
		}

		public bool activeInHierarchy { get { return active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value)
		{
			active = value;
			if (value) Host.Awaken (this, true);
		}

		/// <summary>
		/// Awake is not sent here, unlike Unity, which sends it at once on an active object; Host
		/// sends it after a scene build or on SetActive (true).
		/// </summary>
		public T AddComponent<T> () where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> ()
		{
			foreach (var component in components)
				if (component is T found) return found;
			return default;
		}

		/// <summary>
		/// Inactive children are searched too, whereas Unity's default skips them.
		/// </summary>
		public T GetComponentInChildren<T> ()
		{
			var found = GetComponent<T> ();
			foreach (Transform child in transform)
				if (found == null) found = child.gameObject.GetComponentInChildren<T> ();
			return found;
		}

		// The earliest created active object with the tag, or null.
		public static GameObject FindGameObjectWithTag (string tag)
		{
			// A tag that is not defined gives null here, whereas Unity throws.
			foreach (var o in Host.objects)
				if (o.tag == tag && o.activeInHierarchy) return o;
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Host.objects.FindAll (o => o.tag == tag && o.activeInHierarchy).ToArray ();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }

		public T GetComponentInChildren<T> () { return gameObject.GetComponentInChildren<T> (); }
	}

	public class Transform : Component, IEnumerable
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		internal readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		/// <summary>
		/// position ignores the parent: setting a parent changes no position, and moving a parent
		/// does not move its children as it does in Unity.
		/// </summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
			}
		}

		public int childCount { get { return children.Count; } }

		public void Translate (float x, float y, float z) { position = position + new Vector3 (x, y, z); }

		public IEnumerator GetEnumerator () { return children.ToArray ().GetEnumerator (); }
	}

	public class RectTransform : Component
	{
		public Vector2 sizeDelta;

		public override string ToString () { return "RectTransform " + sizeDelta; }
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;

		public void Invoke (string methodName, float time) { Host.invokes.Add ((this, methodName, Time.time + time)); }
	}

	// The host's side of the engine: the build list, the objects, the frame loop and the messages.
	public static class Host
	{
		public static string[] levels;
		public static Action<string> build;
		public static bool quit;
		public static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<GameObject> destroying = new List<GameObject> ();
		internal static readonly List<(MonoBehaviour script, string method, float time)> invokes = new List<(MonoBehaviour, string, float)> ();
		internal static object loading;

		public static void Reset ()
		{
			objects.Clear ();
			destroying.Clear ();
			invokes.Clear ();
			loading = null;
			quit = false;
			PlayerPrefs.stored.Clear ();
			Time.timeScale = 1;
			Time.time = Time.deltaTime = 0;
			Time.frameCount = 0;
			AudioListener.volume = 1;
			AudioListener.pause = false;
			QualitySettings.SetQualityLevel (0, true);
			Input.held.Clear ();
			Input.touches = new Touch[0];
			Screen.width = 1920;
			Screen.height = 1080;
			SystemInfo.deviceModel = "Stand-in Device";
			SystemInfo.graphicsDeviceName = "Stand-in GPU";
			Social.Active = null;
			PlayGamesPlatform.Instance = null;
			PlayGamesPlatform.signInAllowed = true;
		}

		public static void Frame ()
		{
			Time.frameCount++;
			// Every frame lasts exactly fixedDeltaTime times timeScale, 0.02 s at scale 1, and
			// runs FixedUpdate once, or not at all while paused; Unity measures real frame time
			// and runs FixedUpdate as often as the elapsed time needs.
			Time.deltaTime = Time.fixedDeltaTime * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (var script in Scripts (false)) {
				script.started = true;
				Send (script, "Start");
			}
			if (Time.timeScale > 0) Each ("FixedUpdate");
			Each ("Update");
			foreach (var call in invokes.ToArray ())
				if (call.time <= Time.time) {
					invokes.Remove (call);
					if (!call.script.destroyed) Send (call.script, call.method);
				}
			Each ("LateUpdate");
			EndFrame ();
		}

		// Destroy and LoadLevel take effect here.
		public static void EndFrame ()
		{
			foreach (var o in destroying.ToArray ()) Remove (o);
			destroying.Clear ();
			if (loading == null) return;
			int index = loading is int i ? i : Array.IndexOf (levels, (string)loading);
			loading = null;
			foreach (var o in objects.ToArray ())
				if (o.transform.parent is null && !o.kept) Remove (o);
			Application.loadedLevel = index;
			Application.loadedLevelName = levels[index];
			build (levels[index]);
			foreach (var o in objects.ToArray ()) Awaken (o, false);
		}

		// A button's click: the public method on the object's scripts.
		public static void Press (GameObject target, string method)
		{
			foreach (var script in target.components.ToArray ())
				if (script is MonoBehaviour && script.GetType ().GetMethod (method) != null) Send ((MonoBehaviour)script, method);
		}

		// The two objects meet: each one's scripts get OnTriggerEnter with the other's collider.
		public static void Meet (GameObject a, GameObject b)
		{
			// Scripts get OnTriggerEnter with no physics check, even with disabled colliders,
			// whereas Unity sends it only when enabled colliders overlap and one is a trigger.
			foreach (var (self, other) in new[] { (a, b), (b, a) })
				foreach (var script in self.components.ToArray ())
					if (script is MonoBehaviour && self.activeInHierarchy) Send ((MonoBehaviour)script, "OnTriggerEnter", other.GetComponent<Collider> ());
		}

		internal static void Awaken (GameObject o, bool children)
		{
			if (!o.activeInHierarchy) return;
			foreach (var component in o.components.ToArray ())
				if (component is MonoBehaviour script && !script.awoken) {
					script.awoken = true;
					Send (script, "Awake");
				}
			if (children)
				foreach (Transform child in o.transform) Awaken (child.gameObject, true);
		}

		static void Remove (GameObject o)
		{
			foreach (Transform child in o.transform) Remove (child.gameObject);
			o.transform.parent = null;
			o.destroyed = true;
			foreach (var component in o.components) component.destroyed = true;
			objects.Remove (o);
		}

		static List<MonoBehaviour> Scripts (bool started)
		{
			var scripts = new List<MonoBehaviour> ();
			foreach (var o in objects.ToArray ())
				foreach (var component in o.components)
					if (component is MonoBehaviour script && script.awoken && script.started == started && o.activeInHierarchy) scripts.Add (script);
			return scripts;
		}

		static void Each (string message)
		{
			foreach (var script in Scripts (true))
				if (!script.destroyed && script.gameObject.activeInHierarchy) Send (script, message);
		}

		// A message that throws is logged with its exception and the frame goes on.
		static void Send (MonoBehaviour script, string message, params object[] args)
		{
			var method = script.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try {
				method?.Invoke (script, args);
			} catch (TargetInvocationException e) {
				Console.WriteLine (e.InnerException);
			}
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel (int index) { Host.loading = index; }

		public static void LoadLevel (string name) { Host.loading = name; }

		public static void Quit () { Host.quit = true; }
	}

	public static class Time
	{
		public static float timeScale = 1, deltaTime, time, fixedDeltaTime = 0.02f;
		public static int frameCount;
	}

	/// <summary>
	/// Values live only in memory and Host.Reset clears them, whereas Unity saves them on the
	/// device.
	/// </summary>
	public static class PlayerPrefs
	{
		public static readonly SortedDictionary<string, object> stored = new SortedDictionary<string, object> ();

		public static int GetInt (string key, int defaultValue) { return stored.TryGetValue (key, out var v) && v is int i ? i : defaultValue; }

		public static void SetInt (string key, int value) { stored[key] = value; }

		public static string GetString (string key, string defaultValue) { return stored.TryGetValue (key, out var v) && v is string s ? s : defaultValue; }

		public static void SetString (string key, string value) { stored[key] = value; }
	}

	public enum KeyCode { Menu }

	public enum TouchPhase { Began, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	// Buttons, keys and touches are set by the host; a key is down on the first frame it is held.
	public static class Input
	{
		internal static readonly Dictionary<string, int> held = new Dictionary<string, int> ();
		public static Touch[] touches = new Touch[0];

		public static int touchCount { get { return touches.Length; } }

		public static bool GetButton (string buttonName) { return held.ContainsKey (buttonName); }

		public static bool GetButtonDown (string buttonName) { return held.TryGetValue (buttonName, out int frame) && frame == Time.frameCount; }

		public static bool GetKey (KeyCode key) { return held.ContainsKey (key.ToString ()); }

		public static bool GetKeyDown (KeyCode key) { return held.TryGetValue (key.ToString (), out int frame) && frame == Time.frameCount; }

		public static void Hold (string name) { held.TryAdd (name, Time.frameCount + 1); }

		public static void Release (string name) { held.Remove (name); }
	}

	public static class Screen
	{
		public static int width, height;
	}

	public static class SystemInfo
	{
		public static string deviceModel, graphicsDeviceName;
	}

	public static class AudioListener
	{
		public static float volume = 1;
		public static bool pause;
	}

	public static class QualitySettings
	{
		static int level;

		/// <summary>
		/// applyExpensiveChanges is ignored; in Unity it decides whether costly changes such as
		/// anti-aliasing are applied now.
		/// </summary>
		public static void SetQualityLevel (int index, bool applyExpensiveChanges) { level = index; }

		public static int GetQualityLevel () { return level; }
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		public static int Range (int min, int max) { return random.Next (min, max); }

		public static float Range (float min, float max) { return min + (float)random.NextDouble () * (max - min); }
	}

	public static class Mathf
	{
		public static float Clamp01 (float value) { return Math.Clamp (value, 0f, 1f); }

		public static float Lerp (float a, float b, float t) { return a + (b - a) * Clamp01 (t); }

		public static float Abs (float f) { return Math.Abs (f); }

		public static float Sign (float f) { return f >= 0 ? 1 : -1; }
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y) { this.x = x; this.y = y; }

		public static Vector2 zero { get { return new Vector2 (0, 0); } }
		public static Vector2 right { get { return new Vector2 (1, 0); } }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y); } }

		public static Vector2 operator - (Vector2 a, Vector2 b) { return new Vector2 (a.x - b.x, a.y - b.y); }

		public static Vector2 operator * (Vector2 a, float d) { return new Vector2 (a.x * d, a.y * d); }

		public override string ToString () { return string.Format (CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##})", x, y); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public void Set (float newX, float newY, float newZ) { x = newX; y = newY; z = newZ; }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }

		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }

		public override string ToString () { return string.Format (CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color red { get { return new Color (1, 0, 0, 1); } }
		public static Color magenta { get { return new Color (1, 0, 1, 1); } }

		public override string ToString () { return string.Format (CultureInfo.InvariantCulture, "RGBA({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", r, g, b, a); }
	}

	public class AudioSource : Component
	{
		public bool isPlaying;

		public void Play () { isPlaying = true; }

		public override string ToString () { return "AudioSource" + (isPlaying ? " playing" : ""); }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying;

		public void Play () { isPlaying = true; }

		public override string ToString () { return "ParticleSystem" + (isPlaying ? " playing" : ""); }
	}

	public class Animator : Component
	{
		public float speed = 1;
		public string trigger;

		public void SetTrigger (string name) { trigger = name; }

		public override string ToString () { return string.Format (CultureInfo.InvariantCulture, "Animator speed {0} trigger {1}", speed, trigger); }
	}

	public class Rigidbody : Component
	{
		public Vector3 position { get { return transform.position; } }

		/// <summary>
		/// Moves at once, whereas Unity moves the body during the next physics step.
		/// </summary>
		public void MovePosition (Vector3 position) { transform.position = position; }
	}

	public class MeshFilter : Component
	{
		public Mesh mesh;

		public override string ToString () { return "MeshFilter " + mesh; }
	}

	public class Collider : Component
	{
		public bool enabled = true;

		public override string ToString () { return GetType ().Name + (enabled ? "" : " off"); }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center, size;

		public override string ToString () { return base.ToString () + " center " + center + " size " + size; }
	}

	public class SphereCollider : Collider { }

	// Missing art: blank placeholders with a name.
	public class Mesh : Object
	{
		/// <summary>
		/// Does nothing, whereas Unity recomputes the normals from the triangles.
		/// </summary>
		public void RecalculateNormals () { }
	}

	public class Texture : Object { }

	public class AudioClip : Object { }

	public class Material : Object
	{
		public Texture mainTexture;

		public override string ToString () { return name + " " + mainTexture; }
	}

	public static class Social
	{
		public static ISocialPlatform Active;

		public static ILocalUser localUser { get { return Active.localUser; } }

		public static void ReportProgress (string achievementID, double progress, Action<bool> callback) { Active.ReportProgress (achievementID, progress, callback); }

		public static void ReportScore (long score, string board, Action<bool> callback) { Active.ReportScore (score, board, callback); }

		public static void ShowAchievementsUI () { Active.ShowAchievementsUI (); }

		public static void ShowLeaderboardUI () { Active.ShowLeaderboardUI (); }
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		void Authenticate (Action<bool> callback);
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }

		void ReportProgress (string achievementID, double progress, Action<bool> callback);

		void ReportScore (long score, string board, Action<bool> callback);

		void ShowAchievementsUI ();

		void ShowLeaderboardUI ();
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
		public Color color = new Color (1, 1, 1, 1);

		public override string ToString () { return "Text \"" + text + "\" " + color; }
	}

	public class Toggle : Component
	{
		public bool isOn;

		public override string ToString () { return "Toggle " + (isOn ? "on" : "off"); }
	}

	public class ScrollRect : Component
	{
		public float horizontalNormalizedPosition;

		public override string ToString () { return string.Format (CultureInfo.InvariantCulture, "ScrollRect {0:0.###}", horizontalNormalizedPosition); }
	}
}
