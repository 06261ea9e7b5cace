// Stand-in for the game engine (UnityEngine): input, screen, time, GUI, random numbers, saved
// settings and scene loading, as the scripts call them. The start or a test sets the input and
// the screen; nothing is drawn or played.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode { Escape }

	public enum TouchPhase { Began, Ended }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		static readonly bool[] held = new bool[3], heldBefore = new bool[3];
		static HashSet<KeyCode> keys = new HashSet<KeyCode> (), keysBefore = new HashSet<KeyCode> ();

		// Screen pixels from the bottom left, as the engine gives them.
		public static Vector3 mousePosition;
		public static Touch[] touches = new Touch[0];

		public static int touchCount => touches.Length;

		public static void SetMouseButton (int button, bool down) => held[button] = down;

		public static void SetKey (KeyCode key, bool down)
		{
			if (down) keys.Add (key); else keys.Remove (key);
		}

		public static bool GetMouseButton (int button) => held[button];
		public static bool GetMouseButtonDown (int button) => held[button] && !heldBefore[button];
		public static bool GetMouseButtonUp (int button) => !held[button] && heldBefore[button];
		public static bool GetKeyDown (KeyCode key) => keys.Contains (key) && !keysBefore.Contains (key);

		// A frame has passed: what is held now was held before, and ended touches are gone.
		internal static void EndFrame ()
		{
			held.CopyTo (heldBefore, 0);
			keysBefore = new HashSet<KeyCode> (keys);
			touches = touches.Where (t => t.phase != TouchPhase.Ended).ToArray ();
		}

		internal static void Reset ()
		{
			Array.Clear (held); Array.Clear (heldBefore);
			keys.Clear (); keysBefore.Clear ();
			touches = new Touch[0];
		}
	}

	public enum ScreenOrientation { Portrait = 1, LandscapeLeft = 3, Landscape = 3, LandscapeRight = 4 }

	public static class Screen
	{
		public static int width = 1920, height = 1080;
		public static ScreenOrientation orientation = ScreenOrientation.Landscape;
	}

	public static class Time
	{
		// The fixed frame time of the stand-in's frame loop.
		public static float deltaTime = 0.02f;
		internal static double now;

		public static float time => (float)now;
	}

	public class GUIStyle { }

	public class GUISkin { }

	// Draws nothing: a button only answers whether a click (mouse button 0 pressed this frame)
	// lands inside its rect as placed on screen by GUI.matrix.
	public static class GUI
	{
		public static int depth;
		public static GUISkin skin;
		public static Matrix4x4 matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (1, 1, 1));

		public static bool Button (Rect position, string text, GUIStyle style)
		{
			if (!Input.GetMouseButtonDown (0))
				return false;
			var click = new Vector3 (Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0);
			return position.Contains (matrix.InversePoint (click));
		}

		public static void Box (Rect position, string text, GUIStyle style) { }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		// The maximum is excluded.
		public static int Range (int min, int max) => max <= min ? min : random.Next (min, max);

		// The maximum is included.
		public static float Range (float min, float max) => min + (float)random.NextDouble () * (max - min);
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key) => ints.TryGetValue (key, out int value) ? value : 0;
		public static void SetInt (string key, int value) => ints[key] = value;
		public static void DeleteAll () => ints.Clear ();
	}

	// Scenes are not part of this project: loading one only records which scene was asked for.
	public static class Application
	{
		public static int loadedLevel;
		public static string loadedLevelName;

		public static void LoadLevel (string name) => loadedLevelName = name;

		public static void LoadLevel (int index)
		{
			loadedLevel = index;
			loadedLevelName = null;
		}
	}

	public static class Debug
	{
		public static void DrawRay (Vector3 start, Vector3 dir, Color color) { }
	}
}
