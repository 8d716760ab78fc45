// The example's scenes, built in code as their scene files would build them: the objects that the scripts
// need, with the references that their Inspector fields hold. An object that is only shown or hidden is a
// bare object named after its field.
using System;
using UnityEngine;

public static class Scenes
{
	public static void Build(string scene)
	{
		Console.WriteLine("scene: " + scene);
		switch (scene)
		{
		case "Preload":
			preload p = Add<preload>("preload");
			// Five bars, all hidden at the start, for preload to light one at a time.
			p.bars = new SpriteRenderer[5];
			for (int n = 0; n < 5; n++)
			{
				p.bars[n] = Add<SpriteRenderer>("Bar" + (n + 1));
				p.bars[n].enabled = false;
			}
			Add<fpsrate>("fpsrate");
			break;
		case "MainMenu":
			Menu();
			Add<yoyosamp>("yoyosamp");
			dropdownlist d = Add<dropdownlist>("dropdownlist");
			d.transform.position = new Vector3(0, 10, 0);
			break;
		case "ModeSelect":
			Objects(Menu(), false, "loading");
			ModeSelectHelp help = Add<ModeSelectHelp>("ModeSelectHelp");
			Objects(help, true, "Modes TotalStars");
			Objects(help, false, "Help");
			break;
		case "LevelSelection":
			LevelSelection();
			break;
		case "Garage":
			Add<CarSelection>("CarSelection");
			break;
		case "Settings":
			Add<Onoffsound>("Onoffsound");
			break;
		default:
			// Any other scene is a level named "lvl" and its number, so "lvl21" gives 21. A name
			// that is shorter or has no number after "lvl" throws.
			Level(int.Parse(scene.Substring(3)));
			break;
		}
	}

	/// <summary>
	/// Each call makes a new object, so two calls with one name give two objects.
	/// </summary>
	static T Add<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	static GameObject Make(string name, bool active)
	{
		GameObject o = new GameObject(name);
		o.SetActive(active);
		return o;
	}

	/// <summary>
	/// Fills the GameObject fields named with bare objects, shown or hidden.
	/// </summary>
	static void Objects(Component c, bool active, string fields, string prefix = "")
	{
		foreach (string field in fields.Split(' '))
		{
			// GetField sees public fields only. A name the type lacks, or the empty name that a
			// double space leaves, gives null, and the call then throws.
			c.GetType().GetField(field).SetValue(c, Make(prefix + field, active));
		}
	}

	/// <summary>
	/// The MatchManager that each menu and level has, and the ExitPause with its popups.
	/// </summary>
	static MatchManager Menu()
	{
		Objects(Add<ExitPause>("ExitPause"), false, "rateUsPopUp noNetworkPopUp");
		return Add<MatchManager>("MatchManager");
	}

	static void LevelSelection()
	{
		MatchManager m = Menu();
		Objects(m, true, "SetON levels levl");
		Objects(m, false, "setcam loading SetOFF data settin");
		foreach (string name in new[] { "Right", "Left", "BlackRight", "BlackLeft", "TotalStars" })
		{
			// These are kept in no field; they exist so that GameObject.Find can reach them by
			// name.
			new GameObject(name);
		}
		for (int n = 1; n <= 20; n++)
		{
			selectlevel button = Add<selectlevel>("lvl" + n);
			button.gameObject.AddComponent<Renderer>();
			button.levelname = "lvl" + n;
			// The key of the next level, so the last button holds "unlocklvl21".
			button.nextlevel = "unlocklvl" + (n + 1);
			button.level = "Level " + n;
			// All twenty buttons share the MatchManager's one hidden loading object.
			button.loading = m.loading;
			// The prefix keeps each button's objects apart by name, as in "lvl3 starno1".
			Objects(button, false, "starno1 starno2 starno3 nextlvl", button.levelname + " ");
			Objects(button, true, "currentlevel", button.levelname + " ");
		}
	}

	static void Level(int n)
	{
		MatchManager m = Menu();
		Objects(m, true, "SetON score");
		Objects(m, false, "SetOFF data social social1 lost win pausepressed gameobj back setobj depot loading nextenable nextdisable newCar newMode helpscreen feedbackScreen");
		m.level = "Level " + n;
		m.level1 = "Level " + (n + 1);
		m.mobile = Add<ScoreManager>("ScoreManager");
		m.mobile.levellock = "unlocklvl" + (n + 1);
		Add<rateuscount>("rateuscount");
		Add<CustomGoogleAd>("CustomGoogleAd");
		m.hudcam = Add<Camera>("HUDCam").gameObject;
		Add<AudioSource>("SoundManager");
		Add<CarScreenControls>("CarScreenControls");
		Make("ParkingSpot", true).tag = "reached";

		carparkcontrol taxi = Add<carparkcontrol>("Taxi");
		taxi.score = m.mobile;
		taxi.timed = Add<GUIText>("Clock");
		taxi.healthbar1 = Add<SpriteRenderer>("Health1");
		taxi.healthbar2 = Add<SpriteRenderer>("Health2");
		taxi.healthbar3 = Add<SpriteRenderer>("Health3");
		// Only the first health bar shows at the start.
		taxi.healthbar2.enabled = false;
		taxi.healthbar3.enabled = false;
		taxi.force = taxi.gameObject.AddComponent<AerodynamicResistance>();
		taxi.mcc = taxi.gameObject.AddComponent<MobileCarController>();
		AxisCarController axis = taxi.gameObject.AddComponent<AxisCarController>();
		taxi.wheel1 = Add<busstopcntrl>("Wheel1");
		taxi.wheel2 = Add<busstopcntrl1>("Wheel2");
		taxi.wheel3 = Add<busstopcntrl2>("Wheel3");
		taxi.wheel4 = Add<busstopcntrl3>("Wheel4");
		Add<steer>("steer").steers = axis;
		steering wheel = Add<steering>("steering");
		wheel.myTransform = wheel.transform;
		wheel.myGO = wheel.gameObject;
		wheel.steer = axis;

		// Level 21 is the time trial: eleven spots, each with its arrow and timer at the same
		// index. Only spot 0 and arrow 0 start shown, and every timer starts hidden.
		if (n == 21)
		{
			taxi.timeTrialParkingSpots = new GameObject[11];
			taxi.ds = Add<DirectionScript>("DirectionScript");
			taxi.ds.arrows = new GameObject[11];
			taxi.timers = Add<TimerScript>("TimerScript");
			taxi.timers.timers = new GameObject[11];
			for (int spot = 0; spot < 11; spot++)
			{
				taxi.timeTrialParkingSpots[spot] = Make("Spot" + spot, spot == 0);
				taxi.timeTrialParkingSpots[spot].tag = "reached";
				taxi.ds.arrows[spot] = Make("Arrow" + spot, spot == 0);
				taxi.timers.timers[spot] = Make("Timer" + spot, false);
			}
			Add<highlight>("highlight");
		}
	}
}
