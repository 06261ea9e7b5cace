// The start: does the engine's part for the race and no more. It builds the race scene in code
// from the game's scripts, as the engine would load it (scenes are not part of this project and
// art is blank), runs the engine stand-in's frame loop with the screen held for a while, prints
// the race each second, then puts in the score table and prints the totals.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using static Scene;

float seconds = 0, held = 0;
if (args.Length != 2 || !Number (args[0], out seconds) || !Number (args[1], out held)) {
	Console.Error.WriteLine ("usage: Race <seconds to run> <seconds of them the screen is held, from the start of play>");
	return 2;
}

// The player's car, its wheelie clips, the round, the accelerator and the HUD.
var player = Box ("Player", 1.47f, 0, 0.8f, 1.6f);
player.tag = "Player";
player.AddComponent<Player_Handle> ();
player.AddComponent<AudioSource> ();
var body = new GameObject ("Player_Object");
body.transform.parent = player.transform;
var wheelie = body.AddComponent<Animation> ();
wheelie.AddClip ("Player_Wheelie_Start");
wheelie.AddClip ("Player_Wheelie_Stop");
var hud = new GameObject ("GamePlay");
hud.AddComponent<Controller> ();
hud.AddComponent<Button_Accelerate> ();
hud.AddComponent<Position_Controller> ();
hud.AddComponent<GamePlay_Info_Score> ();
hud.AddComponent<GamePlay_Info_Times> ();
hud.AddComponent<GamePlay_Info_Position> ();
hud.AddComponent<GamePlay_Info_PoliceScape> ();
var blank = Engine.Prefab (new GameObject ("Blank"));

// The road: a segment 100 long between its two sides, that makes the next one and goes when left.
var road = new GameObject ("Road");
Box ("Collision_Sides", -1.3f, 50, 0.4f, 100, road);
Box ("Collision_Sides", 4.2f, 50, 0.4f, 100, road);
var creator = Box ("Level_Creator", 1.47f, 80, 6, 1, road).AddComponent<Level_Creator> ();
creator.level = new[] { road };
creator.levelQTY = 1;
creator.distance = 100;
Box ("Level_Destructor", 1.47f, 99, 6, 1, road).AddComponent<Level_Destructor> ();
Box ("Level_Division", 1.47f, 1, 6, 1, road).AddComponent<Level_Division> ();
Engine.Prefab (road);
new GameObject ("Level_Instantiate").AddComponent<Level_Instantiate> ().level = new[] { road };

// A car and its detectors, and the traffic that play starts with.
var car = Car (blank);
var traffic = new GameObject ("Traffic");
var holder = Place ("Vehicles_Emitter_Holder", 1.47f, 30, traffic).AddComponent<Vehicles_Emitter_Holder> ();
holder.vehicles = new[] { car };
holder.count_start = -68;
var powerUps = Place ("PowerUps_Emitter", 1.47f, 30, traffic).AddComponent<PowerUps_Emitter> ();
powerUps.powerups = new[] { blank };
powerUps.count_start = -100;
Engine.Prefab (traffic);

// The intro banners, then play.
var intro = new GameObject ("Info");
intro.AddComponent<Info> ().go = traffic;
intro.AddComponent<Info_Level> ();
intro.AddComponent<Info_Criminals> ();

float playStart = -1;
for (int second = 1; Time.time < seconds - 1e-4;) {
	if (Controller.canPlay && playStart < 0)
		playStart = Time.time;
	Input.SetMouseButton (0, playStart >= 0 && Time.time < playStart + held - 1e-4);
	Engine.Step ();
	if (Time.time < second - 1e-4)
		continue;
	second++;
	var cars = Engine.objects.Where (g => g.GetComponent<Vehicles> () != null).Select (g => $"{g.transform.position.x:F2}@{g.transform.position.z:F0}");
	var segments = Engine.objects.Where (g => g.name == "Road(Clone)").Select (g => $"{g.transform.position.z:F0}");
	Console.WriteLine ($"t={Time.time,4:F0}s speed={Player_Handle.speed_actual:F1} z={player.transform.position.z:F1} score={Controller.score:F0} times=X{Controller.times:F0} position={Position_Controller.position} overtakes={Controller.overtakes:F0} cars=[{string.Join (" ", cars)}] road=[{string.Join (" ", segments)}] crashed={Player_Handle.crashed}");
}

// The score table is a scene of its own: it counts the round's total up while its sound plays.
Engine.Clear ();
var table = new GameObject ("ScoreTable");
table.AddComponent<AudioSource> ().Play ();
var counter = new GameObject ("ScoreTable_Info_Total");
counter.transform.parent = table.transform;
var total = counter.AddComponent<ScoreTable_Info_Total> ();
do Engine.Step (); while (!total.can_count || table.audio.isPlaying && total.textCount < Controller.total);
Console.WriteLine ($"total {Controller.total:F0} = score {Controller.score:F0} + distance {Controller.distance:F0} + overtakes {Controller.overtakes:F0} + highspeed {Controller.highspeed:F0}; counted up to {total.text}; running total {Controller.totalAmount:F0}");
return 0;

static bool Number (string text, out float value) =>
	float.TryParse (text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) && float.IsFinite (value) && value >= 0;
