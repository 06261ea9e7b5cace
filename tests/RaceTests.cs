/*
 * Runs the race scripts frame by frame in the test engine and checks how holding the screen, idle
 * time, the intro banners, the HUD labels, screen scaling and the speed-up notice change shared
 * statics on Controller and Player_Handle. Each test builds its objects with Make, advances time
 * with Engine.Step or Engine.Run, then asserts on positions, texts and statics. The base
 * constructor resets those statics first, so every test starts at top speed 36, actual speed 24,
 * level 1 and position 50.
 */
using UnityEngine;
using Xunit;

public class RaceTests : SceneTest
{
	/// <summary>
	/// Set only by Drive, so only tests that call it can read them.
	/// </summary>
	GameObject player, body;

	// The player with its wheelie clips, the round and the accelerator, with play on.
	void Drive ()
	{
		player = Player ();
		body = Make ("Player_Object", 1.47f, 0, 0, 1, player);
		body.AddComponent<Animation> ().AddClip ("Player_Wheelie_Start");
		body.animation.AddClip ("Player_Wheelie_Stop");
		Make ("Round").AddComponent<Controller> ();
		Make ("Accelerate").AddComponent<Button_Accelerate> ();
		Engine.Step ();
		Controller.canPlay = true;
	}

	[Fact]
	public void Holding_the_screen_speeds_the_car_up_and_letting_go_slows_it ()
	{
		Drive ();
		// Mouse button 0 stays down for every frame of the next 2 seconds.
		Input.SetMouseButton (0, true);
		Engine.Run (2);
		Assert.True (Player_Handle.turbo);
		// After 2 s held, speed is 33 to 36 and the car is 55 to 70 along z. Controller.distance
		// matches z to two decimals, and highspeed lies between 35 and z - 15, below 45 if z is
		// 60.
		Assert.InRange (Player_Handle.speed_actual, 33, 36);
		Assert.True (body.animation["Player_Wheelie_Start"].enabled);
		float z = player.transform.position.z;
		Assert.InRange (z, 55, 70);
		Assert.Equal (z, Controller.distance, 2);
		Assert.InRange (Controller.highspeed, 35, z - 15);

		Input.SetMouseButton (0, false);
		// Three seconds after letting go, speed is back to 24 or 25 and the stop clip plays in
		// place of the start clip.
		Engine.Run (3);
		Assert.False (Player_Handle.turbo);
		Assert.InRange (Player_Handle.speed_actual, 24, 25);
		Assert.True (body.animation["Player_Wheelie_Stop"].enabled);
		Assert.False (body.animation["Player_Wheelie_Start"].enabled);
	}

	[Fact]
	public void About_13_idle_seconds_reset_the_top_speed_to_36_and_a_hold_restarts_the_count ()
	{
		Drive ();
		// Top speed is raised to 40 so that a reset to 36 can be seen.
		Player_Handle.speed_top = 40;
		Engine.Run (12);
		Input.SetMouseButton (0, true);
		Engine.Step ();
		Input.SetMouseButton (0, false);
		// 12 idle seconds, a one-frame hold, then 12 more makes 24 idle seconds in all, yet there
		// is no reset because the hold restarted the count.
		Engine.Run (12);
		Assert.Equal (40, Player_Handle.speed_top);
		// 12 + 1.5 = 13.5 s since the hold passes the limit of about 13 s, so speed_top falls back
		// to 36.
		Engine.Run (1.5f);
		Assert.Equal (36, Player_Handle.speed_top);
	}

	[Fact]
	public void Intro_banners_slide_in_stay_3_seconds_slide_out_then_play_starts_with_the_next_object ()
	{
		// Traffic becomes a prefab handed to Info as go, and exactly one clone of it is expected
		// once the intro ends.
		var next = Engine.Prefab (Make ("Traffic"));
		var intro = Make ("Info");
		var info = intro.AddComponent<Info> ();
		info.xPositionLandScape = 200;
		info.go = next;
		var level = intro.AddComponent<Info_Level> ();
		level.xPositionLandScape = 300;
		var criminals = intro.AddComponent<Info_Criminals> ();
		criminals.xPositionLandScape = 400;
		Make ("Round").AddComponent<Controller> ();

		// At 0.1 s all three banners are far left, below -1000, before they slide in to their set
		// x.
		Engine.Run (0.1f);
		Assert.True (info.xPositionLandScape < -1000 && level.xPositionLandScape < -1000 && criminals.xPositionLandScape < -1000);
		Engine.Run (1);
		// By 1.1 s they rest at 200, 300 and 400, and the level banner shows the reset level 1 as
		// "01".
		Assert.Equal (new[] { 200f, 300f, 400f }, new[] { info.xPositionLandScape, level.xPositionLandScape, criminals.xPositionLandScape });
		Assert.Equal ("01", level.text);
		// The banners still rest at 3.1 s, are sliding out at 3.3 s with play still off, and by
		// 3.5 s play is on, Traffic has been cloned once and Info is gone.
		Engine.Run (2);
		Assert.Equal (200, info.xPositionLandScape);
		Engine.Run (0.2f);
		Assert.True (info.xPositionLandScape < 200 && criminals.xPositionLandScape < 400);
		Assert.False (Controller.canPlay);
		Engine.Run (0.2f);
		Assert.True (Controller.canPlay);
		Assert.Equal (1, Count ("Traffic(Clone)"));
		Assert.Null (GameObject.Find ("Info"));
	}

	[Fact]
	public void Hud_labels_show_the_round_and_the_police_meter_runs_only_in_a_chase ()
	{
		var player = Player ();
		var hud = Make ("HUD");
		hud.AddComponent<Controller> ();
		hud.AddComponent<Position_Controller> ();
		var score = hud.AddComponent<GamePlay_Info_Score> ();
		var times = hud.AddComponent<GamePlay_Info_Times> ();
		var police = hud.AddComponent<GamePlay_Info_PoliceScape> ();
		// Outside a chase the meter is parked at 3000, whatever its set x of 1500.
		police.xPositionLandScape = 1500;
		Engine.Step ();
		Controller.canPlay = true;
		Controller.score = 120;
		Controller.times = 3;
		// Score 120 and times 3 show as "120" and "X3", and one Surpass takes the position from
		// the reset 50 to "49".
		player.SendMessage ("Surpass");
		Engine.Run (1);
		Assert.Equal ("120", score.text);
		Assert.Equal ("X3", times.text);
		Assert.Equal ("49", hud.GetComponent<Position_Controller> ().text);
		Assert.Equal (3000, police.xPositionLandScape);

		// In a chase the meter shows 10.0 and slides from 3000 back to 1420 to 1500 within a
		// second.
		Controller.police = true;
		Engine.Run (1);
		Assert.Equal ("10.0", police.text);
		Assert.InRange (police.xPositionLandScape, 1420, 1500);

		// After a crash the text stays 10.0 and the meter moves out again, to 3000 to 3080.
		player.SendMessage ("Crash");
		Engine.Run (1);
		Assert.Equal ("10.0", police.text);
		Assert.InRange (police.xPositionLandScape, 3000, 3080);
	}

	[Fact]
	public void Labels_scale_the_1920x1080_layout_to_the_screen_and_take_the_rect_of_its_orientation ()
	{
		var label = Make ("Label");
		var score = label.AddComponent<GamePlay_Info_Score> ();
		score.xPositionLandScape = 100; score.yPositionLandScape = 100; score.xSizeLandScape = 200; score.ySizeLandScape = 50;
		score.xPositionPortrait = 1000; score.yPositionPortrait = 500; score.xSizePortrait = 200; score.ySizePortrait = 50;
		label.AddComponent<AudioSource> ();
		label.AddComponent<Button_Next> ();
		// The screen is half of 1920×1080, so the landscape rect maps to x 50 to 150 and y 50 to
		// 75 from the top.
		Screen.width = 960; Screen.height = 540;

		// (250, 40) misses the rect and no level loads, while (100, 60) hits it and Button_Next
		// loads level 1.
		Click (250, 40);
		Assert.Equal (0, Application.loadedLevel);
		Click (100, 60);
		Assert.Equal (1, Application.loadedLevel);
		// In portrait the rect maps to x 500 to 600 and y 250 to 275, so (100, 60) misses and
		// (550, 260) hits.
		Screen.orientation = ScreenOrientation.Portrait;
		Click (100, 60);
		Click (550, 260);
		Assert.Equal (2, Application.loadedLevel);
		// At a width of 800 the axes no longer scale alike, and the test expects the same point
		// (100, 60) to load level 3.
		Screen.width = 800;
		Click (100, 60);
		Assert.Equal (3, Application.loadedLevel);
	}

	[Fact]
	public void Speed_up_notice_raises_level_and_top_speed_blinks_every_03_s_and_goes_after_2_s ()
	{
		var notice = Engine.Prefab (Make ("SpeedUp"));
		notice.AddComponent<GamePlay_SpeedUp> ();
		// The notice is cloned once here, and its script then runs on its own.
		var shown = ((GameObject)Object.Instantiate (notice)).GetComponent<GamePlay_SpeedUp> ();
		Engine.Run (0.1f);
		// After 0.1 s the level goes from 1 to 2 and top speed from 36 to 38.
		Assert.Equal (2, Controller.level);
		Assert.Equal (38, Player_Handle.speed_top);
		Assert.True (shown.visible);
		// The notice shows at 0.1 s, hides by 0.4 s and shows again by 0.7 s, and the clone is
		// gone by 2.1 s with top speed still 38.
		Engine.Run (0.3f);
		Assert.False (shown.visible);
		Engine.Run (0.3f);
		Assert.True (shown.visible);
		Engine.Run (1.4f);
		Assert.Equal (0, Count ("SpeedUp(Clone)"));
		Assert.Equal (38, Player_Handle.speed_top);
	}
}
