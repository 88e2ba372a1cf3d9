// The game's two scenes, built as the Unity editor would have laid them out: each object, its
// components and the values the Inspector gives them, with buttons wired to their handlers.
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// The parent is set before the local position, so x, y and z are relative to it; an inactive
	/// object, and everything under it, is left out of Engine.Objects, so click, send and show
	/// cannot reach it.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, string tag = "Untagged", bool active = true)
	{
		var go = new GameObject(name) { tag = tag };
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, z);
		go.SetActive(active);
		return go;
	}

	/// <summary>
	/// A box of height sy is centred cy above the object: Ground's 1-high box with cy -0.5 runs
	/// from -1 up to 0, so its top lies at y 0.
	/// </summary>
	static BoxCollider Box(GameObject go, float sx, float sy, float sz, bool trigger = false, float cy = 0)
	{
		var box = go.AddComponent<BoxCollider>();
		box.size = new Vector3(sx, sy, sz);
		box.center = new Vector3(0, cy, 0);
		box.isTrigger = trigger;
		return box;
	}

	/// <summary>
	/// The listener may be null when the handler belongs to a script that the caller adds to the
	/// button's object afterwards and wires itself.
	/// </summary>
	static Button MakeButton(string name, GameObject parent, UnityAction onClick, bool active = true)
	{
		var button = Make(name, parent, active: active).AddComponent<Button>();
		if (onClick != null) button.onClick.AddListener(onClick);
		return button;
	}

	static Text MakeText(string name, GameObject parent, string text = "")
	{
		var label = Make(name, parent).AddComponent<Text>();
		label.text = text;
		return label;
	}

	/// <summary>A private [SerializeField] field, as the Inspector sets it.</summary>
	static void Inspector(object component, string field, object value)
	{
		component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(component, value);
	}

	static Texture2D Picture(string name, int width, int height)
	{
		return new Texture2D(width, height) { name = name };
	}

	/// <summary>Scene 0: the menu, which loads the game beside it.</summary>
	public static void Menu()
	{
		// Build counts this method as building, so scripts made here wake only in EndBuild after
		// the whole scene exists, with every field set below already in place.
		var preload = Make("Preload").AddComponent<Preload>();
		preload.tex = Picture("loading", 343, 95);
		preload.texOver = Picture("loading_full", 343, 95);

		var music = Make("BGMusic").AddComponent<BGMusic>();
		music.myList.Add(new AudioClip("menu_theme", 30));
		music.myList.Add(new AudioClip("harbour_theme", 45));

		// DarkMenu starts inactive and is shared as karanlikWin by the Options and HowToPlay
		// scripts.
		var dark = Make("DarkMenu", active: false);
		var window = Make("MainMenuWindow");

		var optionsWindow = Make("OptionsWindow", active: false);
		// Made without a listener because the Options script has to be added to the button first;
		// the lambda then captures that script.
		var options = MakeButton("Options", window, null);
		var optionsScript = options.gameObject.AddComponent<Options>();
		options.onClick.AddListener(() => optionsScript.OptWinFnc(true));
		Inspector(optionsScript, "optionsWindow", optionsWindow);
		Inspector(optionsScript, "karanlikWin", dark);
		Inspector(optionsScript, "direksiyonToggle", Make("Steering", optionsWindow).AddComponent<Toggle>());
		Inspector(optionsScript, "tiltToggle", Make("Tilt", optionsWindow).AddComponent<Toggle>());
		MakeButton("OptionsOK", optionsWindow, optionsScript.OkBtnClicked);

		var howToPlayWindow = Make("HowToPlayWindow", active: false);
		MakeText("HowToPlayText", howToPlayWindow, "Load the containers onto the truck with the crane, then drive to the parking zone.");
		var howToPlay = MakeButton("HowToPlay", window, null);
		var howToPlayScript = howToPlay.gameObject.AddComponent<HowToPlay>();
		howToPlay.onClick.AddListener(() => howToPlayScript.HowToPlayFnc(true));
		// The close button sits in HowToPlayWindow, which starts inactive, so the click command
		// cannot reach it until that window is active.
		MakeButton("HowToPlayClose", howToPlayWindow, () => howToPlayScript.HowToPlayFnc(false));
		Inspector(howToPlayScript, "howToPlayWin", howToPlayWindow);
		Inspector(howToPlayScript, "karanlikWin", dark);

		var moreGames = MakeButton("MoreGames", window, null);
		var moreGamesScript = moreGames.gameObject.AddComponent<MoreGames>();
		moreGames.onClick.AddListener(() => moreGamesScript.GoMoreGames("http://www.games.example/"));

		var exit = MakeButton("Exit", window, null);
		exit.onClick.AddListener(exit.gameObject.AddComponent<ExitGame>().Exit);

		var play = MakeButton("Play", window, null);
		var startMenu = play.gameObject.AddComponent<StartMenu>();
		startMenu.menuWindow = window;
		startMenu.lifeBar = Make("LifeBar", active: false);
		play.onClick.AddListener(startMenu.GameStart);

		var panel = Make("MoreGamesPanel");
		var loadXml = panel.AddComponent<LoadXML>();
		loadXml.thisGameName = "Harbour Crane";
		loadXml.RecomendedGames = new System.Collections.Generic.List<LoadXML.moreGamesLnks>();
		panel.AddComponent<GEAnim>();
		panel.AddComponent<RawImage>();
		var link = panel.AddComponent<Button>();
		// Program's click only takes interactable buttons, so "click MoreGamesPanel" prints "No
		// active button" while this stays false.
		link.interactable = false;
		link.onClick.AddListener(loadXml.GoGameLink);
		MakeText("MoreGamesTitle", panel);

		var layout = Make("Xample_TestLayout");
		layout.AddComponent<Xample_TestLayout>();
		layout.AddComponent<Xample_TestLayoutRotator>();
	}

	/// <summary>
	/// The crates hang under an object made by Engine.Prefab, which stays out of the scene until
	/// Instantiate copies it. Crates lie 3 apart along x, so count 3 gives x 0, 3 and 6, each a
	/// 2×1×2 box with a Rigidbody, tagged "crate"; only crate number bonusCrate gets
	/// cratebonuscheck, and a number outside 1..count gives none.
	/// </summary>
	static GameObject Containers(string name, int count, int bonusCrate)
	{
		var containers = Engine.Prefab(name);
		for (int i = 1; i <= count; i++)
		{
			var crate = Make("Crate" + i, containers, 3 * (i - 1), 0, 0, "crate");
			crate.AddComponent<Rigidbody>();
			Box(crate, 2, 1, 2);
			crate.AddComponent<cratecheck>();
			if (i == bonusCrate) crate.AddComponent<cratebonuscheck>().checkbonus = true;
		}
		return containers;
	}

	/// <summary>
	/// Each level is a child of Levels named by its number, disabled until something enables it;
	/// its start point at local (20, 1, 0) matches the truck's start. Values scale with the number:
	/// level 3 gets levelbonus 300 and scoringRequirements 600, 1200 and 1800.
	/// </summary>
	static void Level(GameObject levels, int number, GameObject containers, GameObject finish, int cargo, float finishX, float finishZ, int roundTime)
	{
		var level = Make(number.ToString(), levels).AddComponent<LevelScript>();
		level.conteynrPrefab = containers;
		level.finishprefab = finish;
		level.startpozisyon = Make("Start" + number, level.gameObject, 20, 1, 0).transform;
		level.finishpozisyon = Make("FinishPoint" + number, level.gameObject, finishX, 0, finishZ).transform;
		level.kargosayisi = cargo;
		level.levelbonus = 100 * number;
		level.scoringRequirements = new[] { 200 * number, 400 * number, 600 * number };
		level.roundTime = roundTime;
		level.enabled = false;
	}

	/// <summary>Scene 1: the harbour, the crane, the truck and the game's GUI.</summary>
	public static void Game()
	{
		// Ground has no Rigidbody, so Contacts pairs it only with objects that have one.
		Box(Make("Ground", tag: "zemin"), 1000, 1, 1000, cy: -0.5f);

		// With the crane at the origin, CraneTop is 20 up, the trolley 15 out along z between its
		// stops at 5 and 25, the rope 5 below it and the magnet 10 below that, so the magnet sits
		// at (0, 5, 15), straight above ContainerSpawn at (0, 1.5, 15).
		var crane = Make("Crane", tag: "Crane");
		var craneControl = crane.AddComponent<CraneControl>();
		var craneTop = Make("CraneTop", crane, 0, 20, 0);
		var trolley = Make("Trolley", craneTop, 0, 0, 15);
		craneControl.craneRotationObject = craneTop.transform;
		craneControl.trollyObject = trolley.transform;
		craneControl.trollyInStop = Make("TrollyIn", craneTop, 0, 0, 5).transform;
		craneControl.trollyOutStop = Make("TrollyOut", craneTop, 0, 0, 25).transform;
		var rope = Make("Rope", trolley, 0, -5, 0, "Rope");
		rope.AddComponent<RopeUpDownControl>();
		var magnet = Make("Magnet", rope, 0, -10, 0, "magnet");
		magnet.AddComponent<AttachOnCollision_QR2>();
		var containerSpawn = Make("ContainerSpawn", null, 0, 1.5f, 15);

		// The truck starts at (20, 1, 0), where each level's start point is. Two park sensors sit
		// at the front, z 1.5, and two at z -10, inside the trailer, which runs from z -11 to -3;
		// all four are small triggers.
		var truck = Make("Truck", null, 20, 1, 0, "Truck");
		Box(truck, 3, 2, 4);
		truck.AddComponent<Rigidbody>();
		truck.AddComponent<Drivetrain>();
		truck.AddComponent<AxisCarController>();
		Box(Make("ParkSensor1", truck, -1, 0, 1.5f, "parksensor"), 0.2f, 0.2f, 0.2f, true);
		Box(Make("ParkSensor2", truck, 1, 0, 1.5f, "parksensor"), 0.2f, 0.2f, 0.2f, true);
		Box(Make("ParkSensor3", truck, -1, 0, -10, "parksensor"), 0.2f, 0.2f, 0.2f, true);
		Box(Make("ParkSensor4", truck, 1, 0, -10, "parksensor"), 0.2f, 0.2f, 0.2f, true);
		// The trailer's hitch is not rebuilt: it rides as the truck's child.
		var trailer = Make("Trailer", truck, 0, 0, -7, "Trailer");
		Box(trailer, 3, 2, 8);
		trailer.AddComponent<Rigidbody>();
		trailer.AddComponent<KargoCheck>();
		var bed = Make("TrailerBed", trailer, 0, 1.5f, 0, "tirkorsesi");
		Box(bed, 3, 1, 8, true);
		bed.AddComponent<TirKorseCheck>();

		// One Finish prefab serves all three levels; its box, 16 long and centred 1 up, is a
		// trigger, and it starts with finish_on, the first of the two materials handed to
		// Texturematchange.
		var finish = Engine.Prefab("Finish");
		Box(finish, 6, 4, 16, true, 1);
		finish.AddComponent<ParkControl>();
		var zone = new[] { new Material("finish_on"), new Material("finish_off") };
		finish.AddComponent<Renderer>().material = zone[0];
		finish.AddComponent<Texturematchange>().materials = zone;

		var levels = Make("Levels");
		// Each row gives crate count, bonus crate, finish point and roundTime; kargosayisi equals
		// the crate count in every level, and every level gets its own Containers prefab.
		Level(levels, 1, Containers("Containers1", 2, 2), finish, 2, 20, 80, 120);
		Level(levels, 2, Containers("Containers2", 2, 1), finish, 2, -30, 70, 150);
		Level(levels, 3, Containers("Containers3", 3, 3), finish, 3, 60, -60, 180);

		var hud = Make("HUD");
		// Unlike the menu's DarkMenu, Karanlik starts active.
		var dark = Make("Karanlik", hud);
		var levelMenu = Make("LevelMenu", hud);
		var controller = Make("Controller", tag: "Controller");
		var levelLogic = controller.AddComponent<LevelLogic>();
		controller.AddComponent<GameStats>();
		var sound = controller.AddComponent<SoundControl>();
		sound.volume = 1;
		sound.cranesolsag = new AudioClip("crane_turn", 0.5f);
		sound.craneilerigeri = new AudioClip("trolley_run", 0.5f);
		sound.ropeasagiyukari = new AudioClip("rope_wind", 0.5f);
		sound.hooklocked = new AudioClip("hook_lock", 0.3f);
		sound.bonusEffect = new AudioClip("bonus", 0.4f);
		sound.playBonusHit = new AudioClip("bonus_hit", 0.1f);
		levelLogic.menuWindow = levelMenu;
		levelLogic.karanlik = dark;
		levelLogic.baslangic = Make("Intro", hud, active: false);
		levelLogic.levelsContainer = levels;
		levelLogic.totalLevel = 3;
		levelLogic.textMaterialNormal = new Material("text_normal");
		levelLogic.textMaterialOverSoon = new Material("text_over_soon");
		// The loop value is copied into number because a for loop's variable is shared by every
		// lambda made in it: without the copy each button would pass 4. Buttons start locked, so
		// click passes them over until something makes them interactable.
		for (int i = 1; i <= 3; i++)
		{
			int number = i;
			// Buttons "1" to "3" are made after the level objects of the same names, so
			// Engine.Find, used by send, set, move and show, picks the button.
			var levelButton = MakeButton(number.ToString(), levelMenu, () => levelLogic.LevelClicked(number));
			levelButton.interactable = false;
			var lockLevel = levelButton.gameObject.AddComponent<LockLevel>();
			lockLevel.kilit = Make("Lock" + number, levelButton.gameObject);
			lockLevel.highScoreText = MakeText("HighScore" + number, levelButton.gameObject);
		}

		var mainCamera = Make("MainCamera", null, 20, 5, -20, "MainCamera");
		var mainView = mainCamera.AddComponent<Camera>();
		mainCamera.AddComponent<CarCameras>();
		mainCamera.AddComponent<CarCamerasController>();
		var lookPad = Make("LookPad", hud);
		// With the screen 1280 wide as Program sets it, an inset at x 880 and 400 wide ends at the
		// right edge: LookPad covers x 880 to 1280, and OrbitPad below covers x 0 to 400.
		lookPad.AddComponent<GUITexture>().pixelInset = new Rect(880, 0, 400, 400);
		lookPad.AddComponent<GuiTextureAspectRatio>();
		mainCamera.AddComponent<TouchLook>().guitextobj = lookPad.GetComponent<GUITexture>();

		var mapCamera = Make("MapCamera", null, 20, 60, 40, "MapCamera");
		mapCamera.AddComponent<Camera>();
		mapCamera.AddComponent<CarCameras>();
		mapCamera.AddComponent<yon>().hedef = truck.transform;

		var craneCamera = Make("CraneCamera");
		var craneCameraScript = craneCamera.AddComponent<CraneCamera>();
		craneCameraScript.State = CraneCamera.CraneorSeaGull.Crane;
		craneCameraScript.camerapoints = new[]
		{
			Make("CamPoint0", trolley, 0, -2, 0).transform,
			Make("CamPoint1", craneTop, 0, 5, -10).transform,
			Make("CamPoint2", craneTop, 10, 0, 15).transform,
			Make("CamPoint3", crane, 0, 2, 30).transform,
			Make("CamPoint4", craneTop, 0, -2, 0).transform,
		};
		var craneView = craneCamera.AddComponent<Camera>();
		var orbitPad = Make("OrbitPad", hud);
		orbitPad.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, 400, 400);
		orbitPad.AddComponent<GuiRatioFixer>();
		var orbit = craneCamera.AddComponent<MyZoomOrbit>();
		orbit.target = magnet.transform;
		orbit.buttongui = orbitPad.GetComponent<GUITexture>();
		orbit.pinchSpeed = 1;
		// SwitchCameras gets the main and crane views; the map camera is not in the list.
		Make("SwitchCameras").AddComponent<SwitchCameras>().cameras = new[] { mainView, craneView };

		Make("Dashboard", tag: "Dashboard").AddComponent<DashBoard>();

		var gui = Make("GUI");
		var myGui = gui.AddComponent<MyGUIScript>();
		myGui.truck = truck;
		myGui.kasa = trailer;
		myGui.hbon = new Sprite("handbrake_on");
		myGui.hboff = new Sprite("handbrake_off");
		myGui.timerValue = MakeText("Timer", hud);
		myGui.scoreValue = MakeText("Score", hud);
		myGui.distanceValue = MakeText("Distance", hud);
		myGui.cranepozisyon = crane.transform;
		myGui.containerspawn = containerSpawn.transform;
		myGui.mainCamera = mainCamera;
		myGui.craneCamera = craneCamera;
		myGui.mesajTxt = new[] { "Handle them with care.", "Lower the hook slowly.", "Drive gently." };
		myGui.CraneButtonGroup = Make("CraneButtons", hud);
		// GasBrake, SteeringWheel, CarSwitch, CraneSwitch and Arrow all start inactive, so none of
		// them can be clicked or found until activated.
		myGui.gazfrenpanel = Make("GasBrake", hud, active: false);
		MakeButton("Gas", myGui.gazfrenpanel, myGui.ElFreniKontrol);
		var handbrake = MakeButton("Handbrake", hud, myGui.HandBrakeClick);
		handbrake.gameObject.AddComponent<Image>().sprite = myGui.hbon;
		myGui.handbrake = handbrake.gameObject;
		myGui.direksiyon = Make("SteeringWheel", hud, active: false);
		myGui.direksiyon.AddComponent<TweenRotation>().to = new Vector3(0, 0, 90);
		myGui.direksiyon.AddComponent<ButtonRotate>();
		myGui.caractivate = MakeButton("CarSwitch", hud, myGui.CarSwitchClicked, false).gameObject;
		myGui.craneactivate = MakeButton("CraneSwitch", hud, myGui.CraneSwitchClicked, false).gameObject;
		// The arrow rides 3 above the truck as its child.
		myGui.yonGO = Make("Arrow", truck, 0, 3, 0, active: false);
		myGui.pauseButton = MakeButton("Pause", hud, null);
		var bar = Make("ProgressBar", hud).AddComponent<progress>();
		bar.emptyTex = Picture("bar_empty", 60, 20);
		bar.fullTex = Picture("bar_full", 60, 20);

		var tilt = Make("TiltTuto", hud, active: false);
		tilt.AddComponent<TiltTuto>().description = Make("TiltDescription", tilt);
		myGui.tildWin = tilt;

		// The attention window starts inactive and each of its buttons is made inactive as well,
		// so activating the window alone does not make them clickable.
		var attention = Make("AttnWindow", hud, active: false);
		attention.AddComponent<GEAnim>();
		attention.AddComponent<MoveIn>();
		MakeText("Message", attention);
		myGui.levelfailedImg = Make("LevelFailed", attention, active: false);
		myGui.panelLevelFinish = Make("LevelFinishPanel", attention, active: false);
		myGui.scoreFinishedValueText = MakeText("ResultScore", myGui.panelLevelFinish);
		var ok = MakeButton("OK", attention, myGui.KargoReadyWinOKClicked, false);
		var replay = MakeButton("Replay", attention, myGui.ReplayButtonClicked, false);
		var next = MakeButton("Next", attention, myGui.NextButtonClicked, false);
		var menuButton = MakeButton("Menu", attention, null, false);
		var menu = menuButton.gameObject.AddComponent<MainMenu>();
		menuButton.onClick.AddListener(menu.GoMenu);
		// Menu and Home both call the same MainMenu.GoMenu; the array holds the buttons in index
		// order 0 to 6 as listed.
		myGui.mybtns = new[]
		{
			ok,
			replay,
			next,
			menuButton,
			MakeButton("Levels", attention, myGui.LevelsButtonClicked, false),
			MakeButton("Resume", attention, myGui.PauseWin, false),
			MakeButton("Home", attention, menu.GoMenu, false),
		};
		myGui.attWindow = attention;
		myGui.karanlik = dark;
	}
}
