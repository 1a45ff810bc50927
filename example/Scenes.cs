// The host's part of a Unity game: builds, for each scene the drag race passes through, the
// objects its scripts look up or are handed (named as the scripts name them, blank placeholders
// for art and sound), as the scene files would. Every decision is left to the game's scripts.
using System;
using System.Linq;
using UnityEngine;

public static class Scenes
{
	/// <summary>The finish line's distance from the start.</summary>
	public const float TrackLength = 400;

	/// <summary>
	/// Every object made here goes through this helper. The name is what the game's scripts pass to
	/// GameObject.Find. The position is set after any parent is attached, and each coordinate left
	/// out is 0.
	/// </summary>
	public static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		var g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	/// <summary>
	/// Each call makes a new object of its own named name, so two components never share an object.
	/// The new component is returned for wiring.
	/// </summary>
	public static T Add<T>(string name, GameObject parent = null) where T : Component, new()
	{
		return Obj(name, parent).AddComponent<T>();
	}

	/// <summary>A blank GUI texture at a viewport point; size gives it a clickable square of that many pixels centred there.</summary>
	public static GUITexture Gui(string name, float x = 0, float y = 0, float size = 0, GameObject parent = null)
	{
		// Example: size 60 gives the inset (-30, -30, 60, 60), a square centred on the anchor. The
		// default size of 0 gives an empty inset. GUIItils.FindAndFit later scales the inset from
		// 1280x800 to the screen, once per texture.
		var g = Obj(name, parent, x, y).AddComponent<GUITexture>();
		g.texture = new Texture2D();
		g.pixelInset = new Rect(-size / 2, -size / 2, size, size);
		return g;
	}

	/// <summary>
	/// make receives each index from 0 to count - 1. Example: Many(3, Clip) gives clips named
	/// clip0, clip1 and clip2. A count of 0 gives an empty array.
	/// </summary>
	public static T[] Many<T>(int count, Func<int, T> make) { return Enumerable.Range(0, count).Select(make).ToArray(); }
	public static AudioClip Clip(int i) { return new AudioClip { name = "clip" + i }; }
	/// <summary>
	/// These placeholders sit at the origin with an empty inset, so scripts can only find them by
	/// name.
	/// </summary>
	static void Guis(params string[] names) { foreach (string n in names) Gui(n); }

	/// <summary>Registers every scene builder and the hero car prefabs.</summary>
	public static void Register()
	{
		// The keys are the names the scripts pass to Application.LoadLevel. For example, play in
		// DragRacingUpgrade loads "loading" after setting Loading.levelName to "MainGame".
		UnityPlayer.Scene("DragRacingMenu", Menu);
		UnityPlayer.Scene("loading", Loading);
		UnityPlayer.Scene("DragRacingUpgrade", Upgrade);
		UnityPlayer.Scene("MainGame", Race);
		UnityPlayer.Scene("DragRacingLevelComplete", Results);
		// The prefabs are HeroCar0 to HeroCar2, three of them, as many as the upgrade scene's show
		// cars. Next wraps timesclicked modulo that count.
		for (int i = 0; i < 3; i++) HeroCar(i);
	}

	static void Menu()
	{
		var m = Obj("menu");
		m.AddComponent<AudioSource>();
		var menu = m.AddComponent<DragRaceMenu>();
		menu.allSounds = Many(15, Clip);
		menu.noads = Gui("noads", 0.1f, 0.75f, 60);
		menu.minibuy = Gui("minibuy", 0.3f, 0.75f, 60);
		menu.superbuy = Gui("superbuy", 0.5f, 0.75f, 60);
		menu.ultrabuy = Gui("ultrabuy", 0.7f, 0.75f, 60);
		menu.hugebuy = Gui("hugebuy", 0.9f, 0.75f, 60);
		// The five buy buttons come first, then ten blank offers named offer5 to offer14, for
		// fifteen in all.
		menu.Menu_Textures = new[] { menu.noads, menu.minibuy, menu.superbuy, menu.ultrabuy, menu.hugebuy }.Concat(Many(10, i => Gui("offer" + (i + 5)))).ToArray();
		menu.bg_gui = Gui("bg_gui");
		menu.AvailableCons_txt = Add<GUIText>("AvailableCons_txt");
		menu.buyCoins_go = Obj("buyCoins_go");
		menu.freecoins_go = Obj("freecoins_go");
		menu.transparentbg = Gui("transparentbg", 1);
		menu.pop1 = Gui("pop1");
		menu.pop2 = Gui("pop2");
		menu.pop_ok = Gui("pop_ok", 0.5f, 0.15f, 60);
		menu.dd3_rot = Obj("dd3_rot");
		menu.wheelTexture = new Texture2D();
		Gui("home_gui", 0.1f, 0.9f, 60);
		Gui("store_gui", 0.3f, 0.9f, 60);
		Gui("upgrade_gui", 0.5f, 0.9f, 60);
		Gui("settings_gui", 0.7f, 0.9f, 60);
		Gui("CoinsBuy_gui", 0.9f, 0.9f, 60);
		Gui("buycoins_gui", 0.1f, 0.05f, 60);
		Gui("freecoins_gui", 0.3f, 0.05f, 60);
		// These three share one point, at viewport x 2, beyond the 0 to 1 range.
		Gui("practice_gui", 2, 0.5f, 60);
		Gui("quickrace_gui", 2, 0.5f, 60);
		Gui("storymode_gui", 2, 0.5f, 60);
		for (int i = 1; i <= 4; i++) Gui("stage" + i + "btn", 2, 0.3f, 60);
		Guis("menu_bg", "settingsbg", "moregames_gui", "play_gui", "homeOver_gui", "settingsOver_gui", "storeOver_gui", "upgradeOver_gui",
			"BribeviaLogo", "Note", "strip_line", "blackStrip", "blackStrip_1", "yellow_line", "yellow_line2", "title_bg", "drag", "racing", "dd3", "taptocontinue");
	}

	static void Loading()
	{
		var l = Add<Loading>("loading");
		l.hint_txt = Add<GUIText>("hint_txt");
		l.wheelTexture = new Texture2D();
	}

	static void Upgrade()
	{
		var u = Add<DragRacingUpgrade>("upgrade");
		// Start in DragRacingUpgrade shows only car 0 at first. Its FindAndFit calls throw if
		// next_gui or play_gui is missing, so both must exist in this scene.
		u.cars = Many(3, i => Obj("showcar" + i));
		Gui("next_gui", 0.8f, 0.5f, 60);
		Gui("play_gui", 0.5f, 0.1f, 60);
	}

	/// <summary>A hero car: a body tagged Player driven by carControlls, with its die box behind the middle.</summary>
	static void HeroCar(int number)
	{
		// carControlls reads rigidbody.velocity, so the Rigidbody must be on the same object.
		UnityPlayer.Prefab("HeroCar" + number, car =>
		{
			car.tag = "Player";
			car.AddComponent<Rigidbody>();
			car.AddComponent<BoxCollider>().size = new Vector3(4, 1.5f, 1.2f);
			var c = car.AddComponent<carControlls>();
			c.AudioSource1 = car.AddComponent<AudioSource>();
			c.cyvizaCarRpms = new float[] { 50, 150 };
			// These are four gears. With the default TopSpeed of 100, RefCarSpeed = 100 * (gearNum
			// + 1) / 4, which gives 25, 50, 75 and 100. Shifts stop raising gearNum at index 3.
			c.cyvizaCarGears = new float[] { 1, 1, 1, 1 };
			c.CarCam_obj = Obj("CarCam", car);
			c.CarCam_obj.SetActive(false);
			c.caranimater = Obj("caranimater", car);
			Obj("ChasisCollider", car);
			DieBox("herodie", car);
		});
	}

	static void DieBox(string name, GameObject car)
	{
		// The die box sits at x -1, one unit behind the car's middle along the driving axis. It is
		// a 0.5 trigger cube carrying lvlcomplete.
		var die = Obj(name, car, -1);
		die.AddComponent<BoxCollider>().isTrigger = true;
		die.GetComponent<BoxCollider>().size = new Vector3(0.5f, 0.5f, 0.5f);
		die.AddComponent<lvlcomplete>();
	}

	/// <summary>An opponent, hidden: its body turned to drive along +x on four wheels, with the gearbox its driver steps through.</summary>
	static GameObject Opponent(int number)
	{
		var car = Obj("Opponent" + number);
		// The tag is spelled as carControlls.OnCollisionEnter checks it. A hero collision with
		// this body counts a caught thief once.
		car.tag = "Theif";
		car.transform.rotation = Quaternion.Euler(0, 90, 0);
		car.AddComponent<BoxCollider>().size = new Vector3(4, 1.5f, 2);
		car.AddComponent<Rigidbody>().drag = 0.2f;
		var box = car.AddComponent<opponentGearBox>();
		// There are four entries each, matching the hero's four gears.
		box.carGearboxes = new float[] { 2, 2, 2, 2 };
		box.SpeedOnGears = new float[] { 1, 1.25f, 1.5f, 1.75f };
		var ai = car.AddComponent<EnemyAi>();
		// The wheels are front left, front right, rear left and rear right. EnemyWcollider keeps
		// that same order.
		var wheels = Many(4, i => Obj("wheel" + i, car));
		ai.wheelFLTrans = wheels[0];
		ai.wheelFRTrans = wheels[1];
		ai.wheelRLTrans = wheels[2];
		ai.WheelRRTrans = wheels[3];
		ai.EnemyWcollider = wheels.Select(w => w.AddComponent<WheelCollider>()).ToArray();
		DieBox("enemydie", car);
		// AllPaths shows the one the race is run against.
		car.SetActive(false);
		return car;
	}

	public static void Race()
	{
		var cam = Obj("Main Camera", null, 0, 3, -10);
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		cam.AddComponent<AudioSource>();
		cam.AddComponent<cameraMovement>();
		var f = cam.AddComponent<camfollow>();
		f.flagcamera = Obj("flagcamera");
		f.flag = Obj("flag");
		f.aireffect = Obj("aireffect");
		f.traillines = Obj("traillines");
		f.PlayerPosition = Obj("PlayerPosition").transform;
		f.PlayerPosition.gameObject.AddComponent<AudioSource>();
		// This stands at TrackLength, the same x as the finish trigger built below.
		f.levelEndingpos = Obj("levelEndingpos", null, TrackLength).transform;
		f.skyboxes = Many(5, i => new Material());
		f.sparkleHolderr = Many(5, i => Obj("sparkles" + i));
		f.EngineSounds = Many(13, Clip);
		f.bg1_sound = Clip(20);
		f.countdown_sound = Clip(21);
		f.go_sound = Clip(22);
		f.SecondaryAudio = Add<AudioSource>("SecondaryAudio");
		f.HelpHolderr = Obj("HelpHolderr");
		// All five panels sit at viewport x 1.5 under HelpHolderr. On the first tap, multitouch
		// records each panel's x. closehelp later moves any panel that was moved back to that
		// recorded x.
		f.HelpGui = Many(5, i => Gui("help" + i, 1.5f, 0.5f, 0, f.HelpHolderr));
		f.TryagainHolder = Obj("TryagainHolder");
		f.TaskHolder = Obj("TaskHolder");
		f.PauseHolderr = Obj("PauseHolderr");
		f.AllCameras = Many(15, i => Obj("camref" + i));
		f.Timer_text = Add<GUIText>("Timer_text");
		f.myStyle = new GUIStyle();
		Gui("PauseBtn", 0.95f, 0.95f, 60);
		// These four buttons are children of PauseHolderr, so they come and go with the pause
		// panel.
		Gui("closebtn", 0.5f, 0.6f, 60, f.PauseHolderr);
		Gui("pausehome", 0.4f, 0.4f, 60, f.PauseHolderr);
		Gui("pausetryagain", 0.6f, 0.4f, 60, f.PauseHolderr);
		Gui("pause moregames", 0.5f, 0.25f, 60, f.PauseHolderr);
		Guis("HeroRef", "opponentRef", "footer_gui", "SCORE_gui", "TimerGui", "DistanceGui", "pausegui", "PAUSE_board", "pausebg", "options_Sound", "dummy");

		// multitouch activates this object on the first tap, when the countdown begins.
		f.speedometer = Obj("speedometer");
		var needle = Add<SpeedometerDallelix>("needle", f.speedometer);
		needle.yellowLight = Obj("yellowLight", f.speedometer);
		needle.blueLight = Obj("blueLight", f.speedometer);
		needle.greenLight = Obj("greenLight", f.speedometer);
		needle.red1Light = Obj("red1Light", f.speedometer);
		needle.red2Light = Obj("red2Light", f.speedometer);
		Add<JDisplaySpeed>("speedneedle", f.speedometer);

		var touch = Add<multitouch>("controls");
		// multitouch.shift indexes shiftEffect by the grade's place: 0 good, 1 perfect, 2 late.
		// Index 3 is the stall effect.
		touch.shiftEffect = Many(4, i => Obj("shiftEffect" + i));
		touch.refposforeffect_startpoint = Obj("effectstart");
		var holder = Add<shiftholder>("shiftholder");
		// shift swaps this banner's texture to shiftss[grade] and fades it in. endshift fades it
		// out half a second later.
		holder.shiftholders = Gui("shiftbanner").gameObject;
		// There are five textures because the stall's texture sits at index 4.
		holder.shiftss = Many(5, i => new Texture2D());

		var paths = Add<AllPaths>("paths");
		paths.roadPath = Many(5, i => Obj("road" + i));
		paths.sppedtext = Add<GUIText>("sppedtext");
		paths.oboxx = Add<GUIText>("oboxx");
		paths.oboxx2 = Add<GUIText>("oboxx2");
		paths.camerreffffarjun = Obj("camerref");
		// One opponent per story opponent, as story mode picks them by number.
		paths.Thiefs_go = Many(20, Opponent);
		Obj("ThiefPosition0", null, 0, 0, -4);

		// The finish line lies TrackLength (400) along x from the start. It is a trigger 1 deep,
		// 10 high and 20 across z, carrying lvlcomplete.
		var finish = Obj("LevelComplete", null, TrackLength);
		finish.AddComponent<BoxCollider>().isTrigger = true;
		finish.GetComponent<BoxCollider>().size = new Vector3(1, 10, 20);
		finish.AddComponent<lvlcomplete>();
	}

	static void Results()
	{
		var r = Obj("results");
		r.AddComponent<AudioSource>();
		var s = r.AddComponent<DragRaceLvlComplete>();
		s.popUp1 = Gui("popUp1");
		s.popUp2 = Gui("popUp2");
		s.popUp3 = Gui("popUp3");
		s.popUp4 = Gui("popUp4");
		s.popUp5 = Gui("popUp5");
		s.transparentGui = Gui("transparentGui", 1);
		s.closeGui = Gui("closeGui", 0.3f, 0.15f, 60);
		s.ok_gui = Gui("ok_gui", 0.5f, 0.15f, 60);
		s.buyGui = Gui("buyGui", 0.7f, 0.15f, 60);
		s.moregames_gui = Gui("moregames_gui", 0.9f, 0.9f, 60);
		s.flaganim = Obj("flaganim");
		s.PlayerNameIs = Add<GUIText>("PlayerNameIs");
		s.OpponentNameIs = Add<GUIText>("OpponentNameIs");
		// Program prints scoreboardTexts 4 and 5 and scoreboardTextsValues 0, 2, 3 and 4. Both
		// arrays must be at least that long, here 11 and 8.
		s.scoreboardTexts = Many(11, i => Add<GUIText>("scoreboard" + i));
		s.scoreboardTextsValues = Many(8, i => Add<GUIText>("scorevalue" + i));
		s.pagetitle = Many(3, i => Obj("pagetitle" + i));
		s.GameModeImage = Many(5, i => (Texture)new Texture2D());
		s.GameTexture = Gui("GameTexture");
		Gui("home_gui", 0.1f, 0.9f, 60);
		Gui("store_gui", 0.3f, 0.9f, 60);
		Gui("play_gui", 0.5f, 0.9f, 60);
		Gui("add_coins", 0.7f, 0.9f, 60);
		Gui("fshare", 0.9f, 0.7f, 60);
		Guis("menu_bg", "achiv_gui", "lead_gui", "youwon", "youlost", "enginestalled", "box1", "box2", "trophy");
	}
}
