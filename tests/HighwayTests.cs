using System.Linq;
using UnityEngine;
using Xunit;

public class HighwayTests
{
	static void Chase()
	{
		Host.Fresh();
		Highway.Register();
		UnityPlayer.Load("MainGame");
		// Load sends Awake at once, but Start runs only inside Step, so this frame has to pass
		// before a test's first input.
		UnityPlayer.Step();
	}

	[Fact]
	public void TheHighwayMenuSellsAffordableCarsAndPlaysTheOwnedOnes()
	{
		Host.Fresh();
		// Set after Fresh, which puts every static back to its first value; 20000 buys the 12000
		// car below and leaves 8000.
		HighwayMenu.HighWayTotalCoins = 20000;
		UnityPlayer.Scene("HomeMenu", () =>
		{
			var cam = Scenes.Obj("menucam");
			cam.AddComponent<Camera>();
			var m = cam.AddComponent<HighwayMenu>();
			m.bribeviaLogo = Scenes.Obj("bribeviaLogo");
			m.highwaytitle = Scenes.Obj("highwaytitle");
			m.cam1a = Scenes.Obj("cam1a").transform;
			m.cam2a = Scenes.Obj("cam2a").transform;
			m.cam3a = Scenes.Obj("cam3a").transform;
			m.cam4a = Scenes.Obj("cam4a").transform;
			m.taptocontinue = Scenes.Add<GUIText>("taptocontinue");
			m.AvailableMoney_txt = Scenes.Add<GUIText>("AvailableMoney_txt");
			m.carCost_txt = Scenes.Add<GUIText>("carCost_txt");
			m.SecondCamera = Scenes.Obj("SecondCamera");
			m.dummypos1 = Scenes.Obj("dummypos1").transform;
			m.dummypos2 = Scenes.Obj("dummypos2").transform;
			// The third argument is x, so dummypos3 stands at x 10, the spot police1 is checked
			// against once it has moved.
			m.dummypos3 = Scenes.Obj("dummypos3", null, 10).transform;
			m.PoliceCars = Scenes.Many(5, i => Scenes.Obj("police" + i));
			Scenes.Gui("upgrade_btn", 0.1f, 0.9f, 60);
			Scenes.Gui("store_btn", 0.3f, 0.9f, 60);
			Scenes.Gui("settings_btn", 0.5f, 0.9f, 60);
			Scenes.Gui("prevarrow", 2, 0.5f, 60);
			Scenes.Gui("nextarrow", 2, 0.5f, 60);
			Scenes.Gui("buyCar_gui", 0.5f, 2, 60);
			Scenes.Gui("play_gui", 0.5f, 2, 60);
			foreach (string n in new[] { "Gametitle", "rolloverupgrade_btn", "rolloverstore_btn", "rolloversettings_btn", "availablemoney_gui", "costbox_gui", "Achiev_gui",
				"leader_gui", "timuzsetting_gui", "soundGui", "moregamesgui", "noads_gui", "unlockVehicles_gui", "buyNoAdsgui", "buyAllvehcilesgui" }) Scenes.Gui(n);
		});
		UnityPlayer.Load("HomeMenu");
		// Run rounds seconds over the 0.02 s frame, so Run(2) is 100 frames.
		UnityPlayer.Run(2);
		UnityPlayer.Click("settings_btn");
		Assert.True(GameObject.Find("menucam").GetComponent<Camera>().enabled);
		UnityPlayer.Run(7.5f);
		// The first tap, while the title still shows, leaves it in place; the second, 0.6 s later,
		// removes it.
		UnityPlayer.Click(1240, 480);
		Assert.NotNull(GameObject.Find("highwaytitle"));
		UnityPlayer.Run(0.6f);
		UnityPlayer.Click(1240, 480);
		Assert.Null(GameObject.Find("highwaytitle"));
		UnityPlayer.Run(5);

		UnityPlayer.Click("prevarrow");
		UnityPlayer.Click("prevarrow");
		UnityPlayer.Click("store_btn");
		Assert.Equal(1, HighwayMenu.PoliceCarNumber);
		Assert.Equal("12000$", GameObject.Find("carCost_txt").GetComponent<GUIText>().text);
		Assert.True(Host.Gui("buyCar_gui").enabled);
		UnityPlayer.Run(2.6f);
		// Precision 0 compares after rounding to whole numbers, so an x of 9.6 would pass. The 2.6
		// s run before it gives the car's move time to end.
		Assert.Equal(10, GameObject.Find("police1").transform.position.x, 0);
		UnityPlayer.Click("buyCar_gui");
		// 20000 less the 12000 shown as the cost leaves 8000.
		Assert.Equal(8000, HighwayMenu.HighWayTotalCoins);
		Assert.Equal("8000$", GameObject.Find("AvailableMoney_txt").GetComponent<GUIText>().text);
		Assert.True(Host.Gui("play_gui").enabled);

		UnityPlayer.Click("prevarrow");
		UnityPlayer.Run(2.6f);
		Assert.Equal(2, HighwayMenu.PoliceCarNumber);
		// This purchase is refused: the coins stay at 8000 and play stays off for the car now
		// shown.
		UnityPlayer.Click("buyCar_gui");
		Assert.Equal(8000, HighwayMenu.HighWayTotalCoins);
		Assert.False(Host.Gui("play_gui").enabled);

		UnityPlayer.Click("nextarrow");
		UnityPlayer.Run(2.6f);
		UnityPlayer.Click("play_gui");
		// Play only names the next level here; Until then steps up to 3000 frames until the
		// loading scene is current.
		Assert.Equal("MainGame", Loading.levelName);
		Host.Until("loading");
	}

	[Fact]
	public void TrafficComesFromAheadWhileAcceleratingElseFromBehindWithAnAlert()
	{
		Chase();
		var traffic = Host.Find<enemycars>().enemyCarsArray;
		// Leaves out index 4, the car Build places at x 90, so only the other cars are watched for
		// spawning.
		var spawnable = traffic.Take(4).Concat(traffic.Skip(5)).ToArray();
		var hero = GameObject.Find("ChasisCollider").transform;
		// As in the other tests, a tap at (200, 200) starts the chase.
		UnityPlayer.Click(200, 200);
		UnityPlayer.Key(KeyCode.UpArrow, true);
		for (int i = 0; i < 1000 && !spawnable.Any(c => c.activeSelf); i++) UnityPlayer.Step();
		Assert.False(carControlls.firstRun);
		// Single also fails if more than one car has spawned, so this checks that exactly one
		// appears, 80 ahead of the hero.
		Assert.Equal(hero.position.x + 80, spawnable.Single(c => c.activeSelf).transform.position.x);
		UnityPlayer.Run(1);
		Assert.True(spawnable.Count(c => c.activeSelf) >= 2);
		Assert.All(spawnable.Where(c => c.activeSelf), c => Assert.True(c.transform.position.x > hero.position.x));
		UnityPlayer.Key(KeyCode.UpArrow, false);
		var alerter = GameObject.Find("Alerter").transform;
		// Alerter is made with no position, so leaving the origin marks the first alert.
		for (int i = 0; i < 1000 && alerter.position == Vector3.zero; i++) UnityPlayer.Step();
		var alert = alerter.position;
		Assert.Equal(hero.position.x + 5, alert.x);
		Assert.Contains(alert.z, new[] { -5f, -1.5f, 1.5f, 5f });
		UnityPlayer.Run(3.4f);
		// The alerter stays where the first alert put it for the next 3.4 s.
		Assert.Equal(alert, alerter.position);
		// For each active car off the centre line, z above 0 must go with a positive x speed and z
		// below 0 with a negative one, so the two sides drive opposite ways.
		Assert.All(traffic.Where(c => c.activeSelf && c.transform.position.z != 0), c => Assert.Equal(c.transform.position.z > 0, c.rigidbody.velocity.x > 0));
		UnityPlayer.Run(2);
		Assert.False(traffic[4].activeSelf);
		Assert.All(traffic.Where(c => c.activeSelf), c => Assert.InRange(c.transform.position.x - hero.position.x, -20, 100));
	}

	[Fact]
	public void TheHighwayControlsHoldTheirFlagsOnlyWhilePressed()
	{
		Chase();
		UnityPlayer.Key(KeyCode.LeftArrow, true);
		UnityPlayer.Step();
		Assert.True(multitouchdemo.Left);
		UnityPlayer.Key(KeyCode.LeftArrow, false);
		// Touch sets both fingers as Began; after one Step they turn Stationary and stay down
		// until Touch is called again.
		UnityPlayer.Touch(Host.Gui("drive").GetScreenRect().center, Host.Gui("turnright").GetScreenRect().center);
		UnityPlayer.Step();
		Assert.Equal(new[] { false, true, true, false }, new[] { multitouchdemo.Left, multitouchdemo.Right, multitouchdemo.accelG, multitouchdemo.deAccelG });
		// An empty Touch lifts every finger, and both flags must clear on the next frame.
		UnityPlayer.Touch();
		UnityPlayer.Step();
		Assert.False(multitouchdemo.accelG || multitouchdemo.Right);
		UnityPlayer.Click(200, 200);
		UnityPlayer.Run(4);
		var hero = carControlls.mee.transform;
		UnityPlayer.Key(KeyCode.LeftArrow, true);
		UnityPlayer.Run(0.5f);
		UnityPlayer.Key(KeyCode.LeftArrow, false);
		// Half a second of left steering should move the hero 2 to 3 units in z; the same time to
		// the right brings it back near 0.
		Assert.InRange(hero.position.z, 2, 3);
		UnityPlayer.Key(KeyCode.RightArrow, true);
		UnityPlayer.Run(0.5f);
		UnityPlayer.Key(KeyCode.RightArrow, false);
		Assert.InRange(hero.position.z, -0.5f, 0.5f);
		float speed = hero.rigidbody.velocity.x;
		UnityPlayer.Key(KeyCode.DownArrow, true);
		UnityPlayer.Run(1);
		Assert.True(hero.rigidbody.velocity.x < speed);

		// A second fresh start in the same test, with a bare scene that holds only the pad and its
		// three colliders.
		Host.Fresh();
		UnityPlayer.Scene("pad", () =>
		{
			Host.MainCamera();
			foreach (var b in new[] { ("Left", 0f), ("Right", 3f), ("Accelarate", -3f) })
				Scenes.Obj(b.Item1, null, 0, b.Item2, 10).AddComponent<BoxCollider>();
			Scenes.Gui("touchpad", 0.5f, 0.24f, 60).gameObject.AddComponent<multipletouch>();
		});
		UnityPlayer.Load("pad");
		// Reset leaves the screen at 1280 by 800, so x 640 is the middle column. y 400 is the
		// centre, facing Left at height 0; 608 lies above it, toward Right at height 3, and 192
		// lies below, toward Accelarate at height -3.
		UnityPlayer.Touch(new Vector2(640, 400), new Vector2(640, 608), new Vector2(640, 192));
		UnityPlayer.Step();
		Assert.True(multipletouch.left && multipletouch.right && multipletouch.acc);
		UnityPlayer.Touch();
		UnityPlayer.Step();
		Assert.False(multipletouch.left || multipletouch.right || multipletouch.acc);
	}

	[Fact]
	public void TheTrackMoversMoveAsTheirCommentsSay()
	{
		Host.Fresh();
		UnityPlayer.Scene("MainGame", () =>
		{
			Scenes.Race();
			var paths = Host.Find<AllPaths>();
			// Turn0 sits at x 0 and Turn1 at x 500; each one's trigger is 20 further on and its p
			// object 40 further on.
			paths.AllPaths_go = Scenes.Many(2, i => Scenes.Obj("Turn" + i, null, 500 * i));
			paths.PathTriggers_go = Scenes.Many(2, i => Scenes.Obj("PathTrigger" + i, paths.AllPaths_go[i], 500 * i + 20));
			paths.P_go = Scenes.Many(2, i => Scenes.Obj("p" + i, paths.AllPaths_go[i], 500 * i + 40));
			// Only the first trigger gets a collider and a PathChanger.
			paths.PathTriggers_go[0].AddComponent<BoxCollider>().isTrigger = true;
			paths.PathTriggers_go[0].AddComponent<PathChanger>();
			var mover = Scenes.Add<moveobject1>("mover");
			mover.transform.position = new Vector3(110, 3, 7);
			var riser = Scenes.Add<ObjectPosition>("riser");
			riser.xpos = 10;
			riser.delaytime = 1;
			Scenes.Add<dummyCheck>("slider").Track = Scenes.Obj("track").transform;
		});
		UnityPlayer.Load("MainGame");
		UnityPlayer.Run(0.1f);
		Assert.Equal(new Vector3(1338.03f, 3, 7), GameObject.Find("Turn0").transform.position);
		UnityPlayer.Click(200, 200);
		UnityPlayer.Run(3.6f);
		Assert.True(camfollow.GameStartNow);
		// The riser has not moved 3.6 s after the tap, and two seconds later it stands between 4
		// and 5.5.
		Assert.Equal(0, GameObject.Find("riser").transform.position.x);
		UnityPlayer.Run(2);
		Assert.InRange(GameObject.Find("riser").transform.position.x, 4, 5.5f);
		// Turn0 is moved back to the origin before the last three seconds, and Turn1's final
		// position is then checked against fixed values.
		GameObject.Find("Turn0").transform.position = Vector3.zero;
		UnityPlayer.Run(3);
		Assert.InRange(GameObject.Find("track").transform.position.z, -21, -20);
		Assert.Equal(new Vector3(40, -0.57f, -20.74515f), GameObject.Find("Turn1").transform.position);
	}

	[Fact]
	public void CrashingIntoTrafficShowsTheTryAgainPanelWithWhatTheChaseMade()
	{
		Chase();
		UnityPlayer.Click(200, 200);
		var thief = GameObject.Find("thief");
		for (int i = 0; i < 1000 && !carControlls.TheifDied; i++) UnityPlayer.Step();
		Assert.Equal(1, HighwayMenu.KilledTheifs);
		// One frame after the catch, the thief is checked for a speed of 100 in x and a trigger
		// collider.
		UnityPlayer.Step();
		Assert.Equal(new Vector3(100, 0, 0), thief.rigidbody.velocity);
		Assert.True(thief.GetComponent<BoxCollider>().isTrigger);

		var page = Host.Find<camfollow>().TryagainHolder;
		var car = carControlls.mee;
		// The hero car is renamed playerCrashed on the crash, and camfollow's HeroCar must be that
		// same car.
		for (int i = 0; i < 1000 && car.name != "playerCrashed"; i++) UnityPlayer.Step();
		Assert.Equal("playerCrashed", camfollow.mee.HeroCar.name);
		int overtakes = car.CloseOverTakes;
		Assert.True(overtakes >= 1);
		UnityPlayer.Key(KeyCode.UpArrow, true);
		for (int i = 0; i < 1000 && !page.activeSelf; i++) UnityPlayer.Step();
		// One frame more after the panel appears, so its texts have been written before they are
		// read.
		UnityPlayer.Step();
		Assert.True(car.LevelDistance > 0.04f);
		var texts = page.GetComponent<TryagainGui_page>();
		Assert.Equal("Theifs Caught       : 1 $  ", texts.ScoreeText.text);
		Assert.Equal("Total Distance   : " + car.LevelDistance + " km  ", texts.TotalDistanceText.text);
		Assert.Equal("Close OverTakes      : " + car.CloseOverTakes, texts.OvertakesText.text);
		// The bonus is 2 per second of chase time; for example, 1 minute 5 seconds gives 2 × 65 =
		// 130.
		Assert.Equal("Time Bonus               : " + 2 * (camfollow.displayMinutes * 60 + camfollow.displaySeconds) + " $", texts.TimeBonusText.text);
		UnityPlayer.Run(9.1f);
		Assert.Equal("Total Money 100 $", texts.LevelScore.text);
		// The overtake count must not grow after the crash.
		Assert.Equal(overtakes, car.CloseOverTakes);
		UnityPlayer.Click("home_gui");
		Host.Until("HomeMenu");
		// Going back home sets the count of thieves caught back to 0.
		Assert.Equal(0, HighwayMenu.KilledTheifs);

		// A second chase from a fresh start checks that chaseagain passes through the loading
		// scene back into MainGame.
		Chase();
		UnityPlayer.Click(200, 200);
		page = Host.Find<camfollow>().TryagainHolder;
		for (int i = 0; i < 1000 && !page.activeSelf; i++) UnityPlayer.Step();
		UnityPlayer.Click("chaseagain_gui");
		Host.Until("loading");
		Host.Until("MainGame");
	}
}
