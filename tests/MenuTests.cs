using System;
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
	[Fact]
	public void Score_table_adds_the_round_to_the_running_total_and_counts_up_to_it ()
	{
		// The round adds to 100 + 2000 + 30 + 500 = 2630, which on top of the running 1000 gives
		// 3630.
		Controller.score = 100; Controller.distance = 2000; Controller.overtakes = 30; Controller.highspeed = 500;
		Controller.totalAmount = 1000;
		var table = Make ("ScoreTable");
		table.AddComponent<AudioSource> ().Play ();
		var total = Make ("Total", 0, 0, 0, 1, table).AddComponent<ScoreTable_Info_Total> ();
		// At 0.02 s a frame this is 15 frames: the total must already be settled, while the count
		// is still under way in 1830 to 1870 with the sound playing.
		Engine.Run (0.3f);
		Assert.Equal (2630, Controller.total);
		Assert.Equal (3630, Controller.totalAmount);
		Assert.InRange (total.textCount, 1830, 1870);
		Assert.True (table.audio.isPlaying);
		// After 2.3 s in all, the count must be close to 2630 but still under it.
		Engine.Run (2);
		Assert.InRange (total.textCount, 2400, 2629);
		Engine.Run (1);
		Assert.Equal ("2630", total.text);
		Assert.False (table.audio.isPlaying);
	}

	static GameObject Button<T> (string name) where T : MonoBehaviour, new()
	{
		var button = Make (name);
		button.AddComponent<AudioSource> ();
		button.AddComponent<T> ();
		return button;
	}

	/// <summary>
	/// A Button&lt;T&gt; with a 100-pixel-square GUITexture inset starting at pixel x; the touches
	/// below aim inside these insets, 50 for Home at 0 and 250 for Restart at 200.
	/// </summary>
	static GameObject TouchButton<T> (string name, float x) where T : MonoBehaviour, new()
	{
		var button = Button<T> (name);
		button.AddComponent<GUITexture> ().pixelInset = new Rect (x, 0, 100, 100);
		return button;
	}

	[Fact]
	public void Menu_buttons_load_scenes_show_loading_and_ask_for_the_ad ()
	{
		var loading = Engine.Prefab (Make ("Loading"));
		var ads = Engine.Prefab (Make ("Ads"));
		var play = Button<Button_Play> ("Play");
		play.GetComponent<Button_Play> ().loading = loading;
		var next = Button<Button_Next> ("Next");
		var check = Button<CheckIfAppIsInstalled> ("Check");
		Button<Button_Back> ("Back").GetComponent<Button_Back> ().loading = loading;
		var home = TouchButton<ButtonHome> ("Home", 0).GetComponent<ButtonHome> ();
		home.ShowAds = ads;
		home.backGroundLoadingHome = loading;
		TouchButton<ButtonRestart> ("Restart", 200).GetComponent<ButtonRestart> ().backGroundLoading = loading;
		Engine.Step ();

		play.SendMessage ("Button");
		// Within these ten frames Play must load Selection and remove its own object.
		Engine.Run (0.2f);
		Assert.Equal ("Selection", Application.loadedLevelName);
		Assert.Null (GameObject.Find ("Play"));
		next.SendMessage ("Button");
		Assert.Equal (1, Application.loadedLevel);
		Assert.True (next.audio.isPlaying);
		check.SendMessage ("Button");
		Assert.Equal (2, Application.loadedLevel);

		GameObject.Find ("Back").SendMessage ("Button");
		Input.SetKey (KeyCode.Escape, true);
		Engine.Step ();
		// The Back press and the one Escape frame must together leave two loading clones;
		// releasing the key and stepping again leaves it up for what follows.
		Input.SetKey (KeyCode.Escape, false);
		Engine.Step ();
		Assert.Equal (2, Count ("Loading(Clone)"));

		// Home must show the ad object and one more loading clone and play its sound.
		Touch (50, 50);
		Assert.Equal (1, Count ("Ads(Clone)"));
		Assert.Equal (3, Count ("Loading(Clone)"));
		Assert.True (home.audio.isPlaying);
		var log = new StringWriter ();
		var console = Console.Out;
		Console.SetOut (log);
		Touch (250, 50);
		Console.SetOut (console);
		Assert.Contains ("interstitial", log.ToString ());
		Assert.Equal (4, Count ("Loading(Clone)"));
	}

	[Fact]
	public void Touch_buttons_take_one_finger_released_on_the_button ()
	{
		var loading = Engine.Prefab (Make ("Loading"));
		var home = TouchButton<ButtonHome> ("Home", 0).GetComponent<ButtonHome> ();
		// Both fields point at the same prefab, so one accepted press shows up as two Loading
		// clones.
		home.ShowAds = home.backGroundLoadingHome = loading;
		Engine.Step ();
		// A two-finger release, a release off the button and a finger only put down must none of
		// them count.
		Touch (50, 50, TouchPhase.Ended, 2);
		Touch (150, 50);
		Touch (50, 50, TouchPhase.Began);
		Assert.Equal (0, Count ("Loading(Clone)"));
		Touch (50, 50);
		Assert.Equal (2, Count ("Loading(Clone)"));
	}

	// The car menu: the right button on screen, the left one and the wheel one reached by "Button".
	GameObject right, left, wheel;

	void Selection (int objectQTY)
	{
		right = Button<Selection_Button_Right_GUI> ("Right");
		left = Button<Selection_Button_Left> ("Left");
		var gui = right.GetComponent<Selection_Button_Right_GUI> ();
		var back = left.GetComponent<Selection_Button_Left> ();
		gui.objectQTY = objectQTY;
		gui.xSizeLandScape = gui.ySizeLandScape = 100;
		// The right and left scripts share the same three car prefabs, so a clone counted by name
		// is the same car whichever button showed it.
		gui.Player_01 = back.Player_01 = Engine.Prefab (Make ("Car1"));
		gui.Player_02 = back.Player_02 = Engine.Prefab (Make ("Car2"));
		gui.Player_03 = back.Player_03 = Engine.Prefab (Make ("Car3"));
		wheel = Button<Selection_Button_Wheel> ("Wheel");
		Engine.Step ();
	}

	[Fact]
	public void A_showing_question_blocks_next_back_escape_the_car_buttons_and_the_wheel ()
	{
		Selection (3);
		var next = Button<Button_Next> ("Next");
		var check = Button<CheckIfAppIsInstalled> ("Check");
		var back = Button<Button_Back> ("Back");
		back.GetComponent<Button_Back> ().loading = Engine.Prefab (Make ("Loading"));
		Engine.Step ();
		Controller.Player = 2;
		Controller.showingQuestion = true;

		// Every button is pressed and Escape is held for five frames, yet no scene, no loading
		// clone, no car change and no wheel change may follow.
		foreach (var button in new[] { next, check, back, right, left, wheel })
			button.SendMessage ("Button");
		Input.SetKey (KeyCode.Escape, true);
		Engine.Run (0.1f);
		Assert.Equal (0, Application.loadedLevel);
		Assert.Equal (0, Count ("Loading(Clone)"));
		Assert.Equal (2, Controller.Player);
		Assert.Equal (1, Player_Wheel.wheel);
		Assert.False (Selection_Button_Wheel.destroy_wheels);
	}

	[Fact]
	public void Car_buttons_browse_and_show_the_chosen_car_and_the_wheel_button_changes_the_wheel ()
	{
		Selection (3);
		Assert.Equal (1, Count ("Car1(Clone)"));
		// This click must reach the right button, sized to 100 by 100 above, and move the choice
		// from car 1 to car 2.
		Click (50, 50);
		Assert.Equal (2, Controller.Player);
		Assert.Equal (1, Count ("Car2(Clone)"));
		left.SendMessage ("Button");
		Assert.Equal (1, Controller.Player);
		// The earlier Car1 clone is still counted, so showing a car again adds a clone.
		Assert.Equal (2, Count ("Car1(Clone)"));
		wheel.SendMessage ("Button");
		// The flag is set at once by the press and must be cleared within the next five frames,
		// with the wheel moved from 1 to 2.
		Assert.True (Selection_Button_Wheel.destroy_wheels);
		Engine.Run (0.1f);
		Assert.False (Selection_Button_Wheel.destroy_wheels);
		Assert.Equal (2, Player_Wheel.wheel);
		Assert.Equal (4, Player_Wheel.wheel_update);
	}

	[Fact]
	public void The_car_choice_stays_in_1_to_objectQTY_is_kept_and_restored_and_wheels_wrap_from_10_to_1 ()
	{
		Selection (2);
		Assert.Equal (1, Controller.Player);
		Click (50, 50);
		// With only two cars a second right click must leave the choice at 2, turn the button off
		// and save 2 under the Player key.
		Click (50, 50);
		Assert.Equal (2, Controller.Player);
		Assert.False (right.GetComponent<Selection_Button_Right_GUI> ().buttonActive);
		Assert.Equal (2, PlayerPrefs.GetInt ("Player"));
		// Engine.Clear leaves PlayerPrefs untouched, so after Player is set back to 1 the rebuilt
		// menu must restore 2 from the saved choice.
		Engine.Clear ();
		Controller.Player = 1;
		Selection (2);
		Assert.Equal (2, Controller.Player);
		Assert.Equal (1, Count ("Car2(Clone)"));
		left.SendMessage ("Button");
		// Two left presses from 2 must stop at 1.
		left.SendMessage ("Button");
		Assert.Equal (1, Controller.Player);

		// Wheel numbers wrap, so from 10 the next press must give 1.
		Player_Wheel.wheel = 10;
		wheel.SendMessage ("Button");
		Engine.Run (0.1f);
		Assert.Equal (1, Player_Wheel.wheel);
	}

	[Fact]
	public void A_level_button_sets_the_level_and_shows_loading_and_a_lock_button_loads_its_level ()
	{
		var level = Make ("Level").AddComponent<Level_Selection_Button> ();
		level.level = 3;
		level.xSizeLandScape = level.ySizeLandScape = 100;
		level.loading = Engine.Prefab (Make ("Loading"));
		var locked = Make ("Lock").AddComponent<Level_Lock> ();
		locked.level = 2;
		locked.xPositionLandScape = 200;
		locked.xSizeLandScape = locked.ySizeLandScape = 100;
		Engine.Step ();
		Click (50, 50);
		Assert.Equal (3, Controller.level);
		Assert.Equal (1, Count ("Loading(Clone)"));
		// The lock button placed at x 200 with level 2 must load Level_02.
		Click (250, 50);
		Assert.Equal ("Level_02", Application.loadedLevelName);

		// The name is cleared first, so the null check shows that the click for level 5 loaded
		// nothing.
		Application.loadedLevelName = null;
		locked.level = 5;
		Click (250, 50);
		Assert.Null (Application.loadedLevelName);
	}
}
