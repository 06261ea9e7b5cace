/*
 * Checks the road scripts in the test engine: the emitters that clone cars and power-ups, the
 * rules that cull, slow and swerve cars, the detectors that push, pay or crash the player, and the
 * segment creators and destructors that build the road ahead. Tests place objects with Make, Put,
 * Car and Player, step frames, and read positions, object counts and statics such as Controller
 * and Player_Handle. The Road helper builds segment prefabs whose creators share one themes array
 * with the Level_Instantiate that lays the first segment.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class RoadTests : SceneTest
{
	[Fact]
	public void Traffic_emitter_moves_with_the_road_and_puts_cars_in_lanes_driving_18_to_23 ()
	{
		var player = Player ();
		var holder = Make ("Holder", 1.47f, 0).AddComponent<Vehicles_Emitter_Holder> ();
		holder.vehicles = new[] { Car () };
		holder.count_start = -68;
		Controller.canPlay = true;
		// The first car is expected within 0.1 s.
		Engine.Run (0.1f);
		var car = GameObject.Find ("Car(Clone)");
		Assert.Contains (car.transform.position.x, Lanes);
		Assert.InRange (car.transform.position.z, 10, 12.5f);
		// 2.4 is 0.1 s at the reset speed of 24, so the holder keeps pace with the player.
		Assert.Equal (2.4f, holder.transform.position.z, 1);
		Assert.Contains (holder.transform.position.x, Lanes);

		float z = car.transform.position.z;
		Engine.Run (1);
		// In one second a car covers 18 to 23, with a margin of 0.1 on each side.
		Assert.InRange (car.transform.position.z - z, 17.9f, 23.1f);
		// With the player 7 past the car, the car is more than 6 behind and is removed.
		player.transform.position = new Vector3 (1.47f, 0, car.transform.position.z + 7);
		Engine.Run (0.1f);
		Assert.Equal (0, Count ("Car(Clone)"));
	}

	[Fact]
	public void Cars_are_culled_6_behind_and_40_or_above_speed_26_60_ahead ()
	{
		Player ();
		var car = Car ();
		Engine.Step ();
		Controller.canPlay = true;
		Player_Handle.speed_actual = 30;
		// At speed 30 the cars go at -7, 5, 50 and 65. After one frame, -7 (over 6 behind) and 65
		// (over 60 ahead) are gone.
		foreach (float z in new[] { -7, 5, 50, 65 })
			Put (car, 1.47f, z);
		Engine.Step ();
		// Positions are rounded to the nearest 5 because the kept cars move a little during that
		// frame.
		Assert.Equal (new[] { 5f, 50f }, Engine.objects.Where (g => g.name == "Car(Clone)").Select (g => MathF.Round (g.transform.position.z / 5) * 5));
		// Below 26 the limit ahead is 40, so the car at 50 goes too and one car remains.
		Player_Handle.speed_actual = 24;
		Engine.Step ();
		Assert.Equal (1, Count ("Car(Clone)"));
	}

	[Fact]
	public void A_road_side_ahead_slows_cars_to_18 ()
	{
		// Each of the three rounds clears only the engine. The statics keep the values the
		// constructor set.
		for (int round = 0; round < 3; round++) {
			Engine.Clear ();
			Player (1.47f, -30);
			var car = Car ();
			// The player waits 30 behind, and the side box at z 15, 10 wide, spans all three
			// lanes.
			Make ("Collision_Sides", 1.47f, 15, 10, 1);
			var cars = Lanes.Select (x => Put (car, x, 0)).ToArray ();
			Engine.Run (0.1f);
			var z = cars.Select (c => c.transform.position.z).ToArray ();
			Engine.Run (0.5f);
			// Each car gains 9 in 0.5 s, which is 18 per second, the bottom of the usual 18 to 23.
			Assert.All (cars.Select ((c, i) => c.transform.position.z - z[i]), d => Assert.Equal (9, d, 1));
		}
	}

	[Fact]
	public void Lane_emitters_put_one_car_at_their_place_and_go_behind_the_player ()
	{
		Player ();
		var emitter = Make ("Emitter", 3.18f, 30);
		emitter.AddComponent<Vehicles_Emitter> ().vehicles = new[] { Car () };
		emitter.AddComponent<Vehicles_Emitter_Speed> ();
		var middle = Make ("Middle", 0, 20);
		middle.AddComponent<Vehicles_Emitter_Double_Position> ();
		Engine.Run (0.2f);
		var car = GameObject.Find ("Car(Clone)");
		// The car takes the emitter's lane x and lies 32 to 35 along z.
		Assert.Equal (3.18f, car.transform.position.x);
		Assert.InRange (car.transform.position.z, 32, 35);
		Assert.Equal (1.456957f, middle.transform.position.x);
		// The emitter moved 4.8 in 0.2 s, the reset speed of 24 per second.
		Assert.Equal (34.8f, emitter.transform.position.z, 1);
		// Put 3.5 behind the player, the emitter removes itself while its car stays.
		emitter.transform.position = new Vector3 (3.18f, 0, -3.5f);
		Engine.Step ();
		Assert.Null (GameObject.Find ("Emitter"));
		Assert.Equal (1, Count ("Car(Clone)"));
	}

	[Fact]
	public void Cars_swerve_rolls_wait_between_1_and_2_seconds ()
	{
		Player ();
		var car = Put (Car (), 1.47f, 10).GetComponent<Vehicles> ();
		var rises = new System.Collections.Generic.List<float> ();
		bool turning = false;
		for (int frame = 0; frame < 3000; frame++) {
			Engine.Step ();
			// Records the time of each rising edge, where a car goes from no turn to turning left
			// or right.
			if (!turning && (car.turn_left || car.turn_right))
				rises.Add (Time.time);
			turning = car.turn_left || car.turn_right;
		}
		// Gaps between successive rises must number more than five, and at least one must have a
		// fractional part between 0.1 and 0.9, so the waits are not whole seconds.
		var gaps = rises.Zip (rises.Skip (1), (a, b) => b - a).ToList ();
		Assert.True (gaps.Count > 5);
		Assert.Contains (gaps, g => g % 1 > 0.1f && g % 1 < 0.9f);
	}

	[Fact]
	public void Passing_a_car_pushes_the_player_a_lane_aside_and_pays_an_overtake_and_hitting_one_crashes ()
	{
		var player = Player ();
		Make ("Round").AddComponent<Position_Controller> ();
		var a = Put (Car (), 1.47f, 2.2f);
		// Car a carries a Vehicle_Detector around the player, and car b, one lane right at z 12,
		// carries a collision box.
		Make ("Detector", 1.47f, 2.2f, 3, 1.6f, a).AddComponent<Vehicle_Detector> ();
		var b = Make ("Car", 2.47f, 12);
		b.AddComponent<AudioSource> ();
		Make ("Collision_Detector", 2.47f, 12, 0.8f, 1.6f, b).AddComponent<Vehicles_Collision_Detector> ();
		Controller.times = 2;
		var log = new StringWriter ();
		var console = Console.Out;
		// Console output is captured for the run and restored after it, and the log must mention
		// Player.
		Console.SetOut (log);
		Engine.Step ();
		Controller.canPlay = true;
		Player_Handle.turbo = true;
		Player_Handle.speed_actual = 36;
		Engine.Run (0.2f);
		Console.SetOut (console);
		Assert.Contains ("Player", log.ToString ());
		// Passing car a pushes the player from 1.47 to 2.47, one lane aside. Overtakes becomes 20
		// (10 × times 2), and the position drops from 50 to 49.
		Assert.Equal (2.47f, player.transform.position.x, 2);
		Assert.Equal (20, Controller.overtakes);
		Assert.Equal (49, Position_Controller.position);
		Assert.False (Player_Handle.crashed);

		// Now in car b's lane, the player reaches it within 0.5 s and crashes. Score is 0, and z
		// stays fixed afterwards.
		Engine.Run (0.5f);
		Assert.True (Player_Handle.crashed);
		Assert.Equal (0, Controller.score);
		float z = player.transform.position.z;
		Engine.Run (0.2f);
		Assert.Equal (z, player.transform.position.z);
	}

	[Fact]
	public void Shielded_contact_wrecks_the_car_and_pays_10_x_times_twice_once_only_from_its_health ()
	{
		var player = Player ();
		var car = Put (Car (), 1.47f, 0);
		Shield_Controller.shield = true;
		Controller.times = 2;
		Engine.Step ();
		// With the shield on and times 2, score 40 is 10 × 2 paid twice. The car and its collision
		// detector are marked crashed, but the player is not.
		Assert.Equal (40, Controller.score);
		Assert.False (Player_Handle.crashed);
		Assert.True (car.GetComponent<Vehicles> ().crashed);
		Assert.True (GameObject.Find ("Collision_Detector").GetComponent<Vehicles_Collision_Detector> ().crashed);

		Engine.Run (1);
		player.transform.position = car.transform.position;
		Engine.Step ();
		// A second contact one second later adds nothing.
		Assert.Equal (40, Controller.score);
		Assert.False (Player_Handle.crashed);

		// A box with Vehicles_OtherVehicles_Detector on the player crashes it despite the shield.
		Make ("Van", player.transform.position.x, player.transform.position.z, 1, 1).AddComponent<Vehicles_OtherVehicles_Detector> ();
		Engine.Step ();
		Assert.True (Player_Handle.crashed);
	}

	[Fact]
	public void Power_ups_drop_ahead_in_the_rolled_lanes_only_while_fast_and_not_crashed ()
	{
		Player ();
		Engine.Step ();
		// The prefab sits at x 9, on no lane, so each drop's lane x must come from the emitter.
		var powerUp = Engine.Prefab (Make ("PowerUp", 9, 0));
		var emitter = Make ("PowerUps", 1.47f, 0).AddComponent<PowerUps_Emitter> ();
		emitter.powerups = new[] { powerUp };
		Player_Handle.speed_actual = 31;
		Engine.Run (18);
		var drops = Engine.objects.Where (g => g.name == "PowerUp(Clone)").ToList ();
		// At speed 31, 18 s gives four drops: the first at z 10 and the next at 150.
		Assert.Equal (4, drops.Count);
		Assert.All (drops, d => Assert.Contains (d.transform.position.x, Lanes));
		Assert.Equal (10, drops[0].transform.position.z, 1);
		Assert.Equal (150, drops[1].transform.position.z, 0);

		Player_Handle.speed_actual = 30;
		Engine.Run (6);
		Player_Handle.speed_actual = 31;
		Player_Handle.crashed = true;
		Engine.Run (6);
		// Neither 6 s at speed 30 nor 6 s at 31 while crashed adds a drop.
		Assert.Equal (4, Count ("PowerUp(Clone)"));
	}

	// The road's themes: segments 100 long with their sides, the creator of the next segment, a
	// destructor and a division; the first put down at start.
	static void Road (params string[] names)
	{
		var themes = new GameObject[names.Length];
		// themes is given to every creator before it is filled, so once the loop ends each creator
		// sees every theme prefab.
		for (int i = 0; i < names.Length; i++) {
			var road = Make (names[i]);
			Make ("Collision_Sides", -1.3f, 50, 0.4f, 100, road);
			// Within each 100-long segment the creator is at z 80, the destructor at 99 and the
			// division at 1.
			var creator = Make ("Level_Creator", 1.47f, 80, 6, 1, road).AddComponent<Level_Creator> ();
			creator.level = themes;
			creator.levelQTY = names.Length;
			creator.distance = 100;
			Make ("Level_Destructor", 1.47f, 99, 6, 1, road).AddComponent<Level_Destructor> ();
			Make ("Level_Division", 1.47f, 1, 6, 1, road).AddComponent<Level_Division> ();
			themes[i] = Engine.Prefab (road);
		}
		Make ("Start").AddComponent<Level_Instantiate> ().level = themes;
	}

	[Fact]
	public void Passing_a_segments_creator_puts_the_next_ahead_and_a_segment_left_behind_goes ()
	{
		Road ("Road");
		var player = Player ();
		Controller.canPlay = true;
		Engine.Run (0.1f);
		Assert.Null (GameObject.Find ("Start"));
		// After 0.1 s, Start is gone and one segment lies at 0.
		Assert.Equal (new[] { 0f }, Engine.objects.Where (g => g.name == "Road(Clone)").Select (g => g.transform.position.z));
		Engine.Run (3.4f);
		// At 3.5 s and speed 24 the player is near z 84, past the creator at 80, so the next
		// segment is at 100.
		Assert.Equal (new[] { 0f, 100f }, Engine.objects.Where (g => g.name == "Road(Clone)").Select (g => g.transform.position.z));
		Assert.Equal (100, Controller.levelPositionZ);
		Engine.Run (1);
		// At 4.5 s, near z 108 and past the destructor at 99, the first segment is gone.
		Assert.Equal (new[] { 100f }, Engine.objects.Where (g => g.name == "Road(Clone)").Select (g => g.transform.position.z));
	}

	[Fact]
	public void Every_tenth_segment_picks_a_random_theme_with_its_division ()
	{
		Road ("A", "B");
		var player = Player ();
		Engine.Step ();
		for (int i = 0; i < 9; i++) {
			Assert.False (Level_Creator.changeLevel);
			// The player is put on each creator in turn at 80, 180 and so on up to 880. Nine
			// passes make ten segments.
			player.transform.position = new Vector3 (1.47f, 0, 100 * i + 80);
			Engine.Run (0.1f);
		}
		Assert.True (Level_Creator.changeLevel);
		Assert.Equal (10, Count ("A(Clone)") + Count ("B(Clone)"));
		// At most one segment, the tenth, can come from the random pick, so A accounts for nine or
		// ten.
		Assert.InRange (Count ("A(Clone)"), 9, 10);
		Assert.Equal (1, Count ("Level_Division"));
		// The division of the segment at 900 sits at 900 + 1.
		Assert.Equal (901, GameObject.Find ("Level_Division").transform.position.z);

		player.transform.position = new Vector3 (1.47f, 0, 901);
		Engine.Step ();
		// Passing the division, at 901 and then 905, clears changeLevel and removes the division.
		player.transform.position = new Vector3 (1.47f, 0, 905);
		Engine.Run (0.2f);
		Assert.False (Level_Creator.changeLevel);
		Assert.Equal (0, Count ("Level_Division"));
	}
}
