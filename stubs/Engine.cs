// Stand-in for the game engine (UnityEngine): not the engine, only the part of it that these
// scripts call, doing its work as the engine does: a scene of game objects, a frame loop that runs
// the scripts (Start, Update, OnGUI, coroutines), cloning and destroying objects, messages, box
// triggers and ray casts. Nothing is drawn and no sound is played.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class Object
	{
		// A copy of a prefab or a live object, with its children, put into the running scene.
		// References inside the copied tree point at the copies; others stay as they are.
		public static Object Instantiate (Object original)
		{
			var map = new Dictionary<Object, Object> ();
			var clone = Copy ((GameObject)original, null, map);
			clone.name += "(Clone)";
			foreach (var pair in map.Where (p => p.Key is Component))
				foreach (var field in pair.Key.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance))
					if (!field.IsDefined (typeof (NonSerializedAttribute)) && !field.IsInitOnly) {
						var value = field.GetValue (pair.Key);
						field.SetValue (pair.Value, value is Object o && map.TryGetValue (o, out var copy) ? copy : value);
					}
			return clone;
		}

		static GameObject Copy (GameObject original, Transform parent, Dictionary<Object, Object> map)
		{
			var clone = new GameObject (original.name) { tag = original.tag };
			clone.transform.parent = parent;
			map[original] = clone;
			map[original.transform] = clone.transform;
			foreach (var c in original.components.Where (c => !(c is Transform)))
				map[c] = clone.Add ((Component)Activator.CreateInstance (c.GetType ()));
			foreach (var child in original.transform.children)
				Copy (child.gameObject, clone.transform, map);
			return clone;
		}

		// Removes the object and its children at the end of the frame.
		public static void Destroy (Object obj) => Engine.doomed.Add ((GameObject)obj);
	}

	public class GameObject : Object
	{
		public string name;
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component> ();
		internal bool destroyed;

		// A new object joins the running scene; Engine.Prefab takes it out again.
		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.live.Add (this);
		}

		public Transform transform { get; }
		public AudioSource audio => GetComponent<AudioSource> ();
		public Animation animation => GetComponent<Animation> ();
		public GUITexture guiTexture => GetComponent<GUITexture> ();

		public T AddComponent<T> () where T : Component, new() => (T)Add (new T ());

		internal Component Add (Component c)
		{
			c.owner = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : Component => components.OfType<T> ().FirstOrDefault ();

		public static GameObject Find (string name) => Engine.live.FirstOrDefault (g => g.name == name);

		// Calls the method on every script of this object.
		public void SendMessage (string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			if (!Engine.Send (this, methodName) && options == SendMessageOptions.RequireReceiver)
				throw new MissingMethodException ($"SendMessage {methodName} has no receiver on {name}");
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject => owner;
		public Transform transform => owner.transform;
		public string name => owner.name;
		public string tag => owner.tag;
		public AudioSource audio => owner.audio;
		public Animation animation => owner.animation;
		public GUITexture guiTexture => owner.guiTexture;

		public void SendMessage (string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver) => owner.SendMessage (methodName, options);
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine (IEnumerator routine) => Engine.StartCoroutine (this, routine);

		public static void print (object message) => Console.WriteLine (message);
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		Transform up;
		internal readonly List<Transform> children = new List<Transform> ();

		// A new parent keeps the world position; the child then moves with it.
		public Transform parent {
			get => up;
			set {
				var p = position; var r = rotation;
				up?.children.Remove (this);
				up = value;
				up?.children.Add (this);
				position = p; rotation = r;
			}
		}

		public Vector3 position {
			get => up == null ? localPosition : up.position + up.rotation * localPosition;
			set => localPosition = up == null ? value : Quaternion.Inverse (up.rotation) * (value - up.position);
		}

		public Quaternion rotation {
			get => up == null ? localRotation : up.rotation * localRotation;
			set => localRotation = up == null ? value.normalized : Quaternion.Inverse (up.rotation) * value.normalized;
		}

		public Vector3 eulerAngles {
			get => rotation.eulerAngles;
			set => rotation = Quaternion.Euler (value);
		}

		public Vector3 TransformDirection (Vector3 direction) => rotation * direction;
	}

	public class Collider : Component { }

	// An axis-aligned box round the object's position: every box is a trigger.
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3 (1, 1, 1);

		internal Vector3 min => transform.position + center - 0.5f * size;
		internal Vector3 max => transform.position + center + 0.5f * size;
	}

	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }

		public void Play () => isPlaying = true;
		public void Stop () => isPlaying = false;
	}

	public class AnimationState
	{
		public bool enabled;
	}

	// Clips are names only; a clip plays until another one is played.
	public class Animation : Component
	{
		public List<string> clips = new List<string> ();
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();

		public void AddClip (string name) => clips.Add (name);

		public AnimationState this [string name] {
			get {
				if (!clips.Contains (name)) return null;
				if (!states.ContainsKey (name)) states[name] = new AnimationState ();
				return states[name];
			}
		}

		// The first clip is the default one.
		public bool Play () => Play (clips[0]);

		public bool Play (string name)
		{
			if (!clips.Contains (name)) return false;
			foreach (var clip in clips)
				this[clip].enabled = clip == name;
			return true;
		}
	}

	// Its screen rect is pixelInset, moved by its position given as a fraction of the screen.
	public class GUITexture : Component
	{
		public Rect pixelInset;

		public bool HitTest (Vector3 screenPosition)
		{
			var p = transform.position;
			return new Rect (pixelInset.x + p.x * Screen.width, pixelInset.y + p.y * Screen.height, pixelInset.width, pixelInset.height).Contains (screenPosition);
		}
	}

	public struct RaycastHit
	{
		public Transform transform;
		public float distance;
	}

	public static class Physics
	{
		// The nearest box along the ray within maxDistance; a box the ray starts inside is not hit.
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit { distance = float.MaxValue };
			float[] o = { origin.x, origin.y, origin.z }, d = { direction.x, direction.y, direction.z };
			foreach (var box in Engine.Boxes ()) {
				Vector3 lo = box.min, hi = box.max;
				float[] a = { lo.x, lo.y, lo.z }, b = { hi.x, hi.y, hi.z };
				float near = float.MinValue, far = float.MaxValue;
				for (int i = 0; i < 3; i++) {
					if (d[i] == 0) {
						if (o[i] < a[i] || o[i] > b[i]) far = -1;
						continue;
					}
					float t1 = (a[i] - o[i]) / d[i], t2 = (b[i] - o[i]) / d[i];
					near = Math.Max (near, Math.Min (t1, t2));
					far = Math.Min (far, Math.Max (t1, t2));
				}
				if (near >= 0 && near <= far && near <= maxDistance && near < hitInfo.distance)
					hitInfo = new RaycastHit { transform = box.transform, distance = near };
			}
			return hitInfo.transform != null;
		}
	}

	// The engine's part: the running scene and its frame loop, run by the start or a test.
	public static class Engine
	{
		internal static readonly List<GameObject> live = new List<GameObject> ();
		internal static readonly HashSet<GameObject> doomed = new HashSet<GameObject> ();
		static readonly List<(MonoBehaviour owner, IEnumerator routine, double until)> routines = new List<(MonoBehaviour, IEnumerator, double)> ();
		static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)> ();

		public static IEnumerable<GameObject> objects => live.ToList ();

		// A new, empty scene: objects, coroutines, contacts, input and time start over.
		public static void Clear ()
		{
			live.Clear (); doomed.Clear (); routines.Clear (); touching.Clear ();
			Input.Reset ();
			Time.now = 0;
		}

		// Takes an object and its children out of the scene, to be handed to scripts as a prefab.
		public static GameObject Prefab (GameObject go)
		{
			foreach (var g in Tree (go))
				live.Remove (g);
			return go;
		}

		public static void Run (float seconds)
		{
			for (double end = Time.now + seconds - 1e-6; Time.now < end;)
				Step ();
		}

		// One frame: Start where due, triggers, Update, coroutines, OnGUI, then what was destroyed goes.
		public static void Step ()
		{
			Time.now += Time.deltaTime;
			foreach (var s in Scripts ().Where (s => !s.started)) {
				s.started = true;
				Call (s, "Start");
			}
			Triggers ();
			foreach (var s in Scripts ().Where (s => s.started))
				Call (s, "Update");
			foreach (var r in routines.ToList ())
				if (r.owner.owner.destroyed || Time.now + 1e-6 >= r.until) {
					routines.Remove (r);
					if (!r.owner.owner.destroyed)
						StartCoroutine (r.owner, r.routine);
				}
			foreach (var s in Scripts ().Where (s => s.started))
				Call (s, "OnGUI");
			foreach (var g in doomed.SelectMany (Tree).ToList ()) {
				g.destroyed = true;
				live.Remove (g);
				g.transform.parent?.children.Remove (g.transform);
			}
			doomed.Clear ();
			Input.EndFrame ();
		}

		// Runs the routine up to its next yield; WaitForSeconds waits game time, anything else a frame.
		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext ())
				routines.Add ((owner, routine, Time.now + (routine.Current is WaitForSeconds w ? w.seconds : Time.deltaTime)));
		}

		internal static bool Send (GameObject go, string method, params object[] args)
		{
			bool received = false;
			foreach (var s in go.components.OfType<MonoBehaviour> ().ToList ())
				received |= Call (s, method, args);
			return received;
		}

		static bool Call (MonoBehaviour script, string method, params object[] args)
		{
			var m = script.GetType ().GetMethod (method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (m == null || m.GetParameters ().Length != args.Length)
				return false;
			if (m.Invoke (script, args) is IEnumerator routine)
				StartCoroutine (script, routine);
			return true;
		}

		static List<MonoBehaviour> Scripts () => live.SelectMany (g => g.components.OfType<MonoBehaviour> ()).ToList ();

		internal static List<BoxCollider> Boxes () => live.SelectMany (g => g.components.OfType<BoxCollider> ()).ToList ();

		static IEnumerable<GameObject> Tree (GameObject go) => go.transform.children.SelectMany (c => Tree (c.gameObject)).Prepend (go);

		static Transform Root (Transform t) => t.parent == null ? t : Root (t.parent);

		// Boxes of two different object trees that overlap send OnTriggerEnter on first contact,
		// OnTriggerStay every frame of it and OnTriggerExit when they part, to both sides.
		static void Triggers ()
		{
			var boxes = Boxes ();
			var now = new HashSet<(BoxCollider, BoxCollider)> ();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++) {
					BoxCollider a = boxes[i], b = boxes[j];
					if (Root (a.transform) == Root (b.transform) || !Overlap (a, b))
						continue;
					now.Add ((a, b));
					if (!touching.Contains ((a, b)))
						Both (a, b, "OnTriggerEnter");
					Both (a, b, "OnTriggerStay");
				}
			foreach (var (a, b) in touching.Where (p => !now.Contains (p)))
				if (!a.owner.destroyed && !b.owner.destroyed)
					Both (a, b, "OnTriggerExit");
			touching = now;
		}

		static void Both (BoxCollider a, BoxCollider b, string message)
		{
			Send (a.owner, message, b);
			Send (b.owner, message, a);
		}

		static bool Overlap (BoxCollider a, BoxCollider b)
		{
			Vector3 a0 = a.min, a1 = a.max, b0 = b.min, b1 = b.max;
			return a0.x < b1.x && b0.x < a1.x && a0.y < b1.y && b0.y < a1.y && a0.z < b1.z && b0.z < a1.z;
		}
	}
}
