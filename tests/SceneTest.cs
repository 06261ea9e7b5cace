using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test builds its scene in code, as the engine would load it, and runs the stand-in's frames.
public abstract class SceneTest
{
	protected static readonly float[] Lanes = { -0.26f, 1.47f, 3.18f };

	// The engine and the scripts' statics start over, as on a fresh start of the game.
	protected SceneTest ()
	{
		Engine.Clear ();
		Screen.width = 1920; Screen.height = 1080; Screen.orientation = ScreenOrientation.Landscape;
		Application.loadedLevel = 0; Application.loadedLevelName = null;
		PlayerPrefs.DeleteAll ();
		Controller.canPlay = Controller.showingQuestion = Controller.police = false;
		Controller.score = Controller.overtakes = Controller.policescape = 0;
		Controller.times = Controller.level = 1;
		Player_Handle.turbo = Player_Handle.crashed = false;
		Player_Handle.speed_top = 36; Player_Handle.speed_actual = 24;
		Shield_Controller.shield = false;
		Position_Controller.position = 50;
		Level_Creator.level_count = 1; Level_Creator.level_number = 0; Level_Creator.changeLevel = false;
		Player_Wheel.wheel = 1;
	}

	// An object at (x, 0, z) under parent, with a box w wide and l long where w is given.
	protected static GameObject Make (string name, float x = 0, float z = 0, float w = 0, float l = 1, GameObject parent = null) =>
		w > 0 ? Scene.Box (name, x, z, w, l, parent) : Scene.Place (name, x, z, parent);

	protected static GameObject Player (float x = 1.47f, float z = 0)
	{
		var player = Make ("Player", x, z, 0.8f, 1.6f);
		player.tag = "Player";
		player.AddComponent<Player_Handle> ();
		player.AddComponent<AudioSource> ();
		return player;
	}

	protected static GameObject Car () => Scene.Car (Engine.Prefab (Make ("Effect")));

	protected static GameObject Put (GameObject prefab, float x, float z)
	{
		var clone = (GameObject)Object.Instantiate (prefab);
		clone.transform.position = new Vector3 (x, 0, z);
		return clone;
	}

	protected static int Count (string name) => Engine.objects.Count (g => g.name == name);

	// A click (mouse button 0 pressed and let go) at a point given from the screen's top left.
	protected static void Click (float x, float y)
	{
		Input.mousePosition = new Vector3 (x, Screen.height - y, 0);
		Input.SetMouseButton (0, true);
		Engine.Step ();
		Input.SetMouseButton (0, false);
		Engine.Step ();
	}

	protected static void Touch (float x, float y, TouchPhase phase = TouchPhase.Ended, int fingers = 1)
	{
		Input.touches = Enumerable.Repeat (new Touch { phase = phase, position = new Vector2 (x, y) }, fingers).ToArray ();
		Engine.Step ();
		Input.touches = new Touch[0];
	}
}
