/*
 * Tests the scripts that sit outside the race flow: the Google+ button, the ad settings, the
 * Facebook loaders, two old click-driven menus, and the showroom rotator with its colour keys.
 * EffectTests covers a set of small visual and camera effects. Each test builds its own scene with
 * UnityPlayer.Scene and the Scenes helpers, loads it, and checks component state after clicks,
 * presses, keys or elapsed time.
 */
using UnityEngine;
using Xunit;

public class ServiceTests
{
	[Fact]
	public void ThePlusButtonIsCreatedHiddenAndRefreshedOnResumeOnlyWhenShown()
	{
		Host.Fresh();
		UnityPlayer.Scene("plus", () => Scenes.Add<GPlus>("gplus"));
		UnityPlayer.Load("plus");
		// Create makes an AN_PlusButton for the store page of AdIDs.GamePackageName, anchored
		// middle-right and not yet shown.
		GPlus.Instance.Create();
		var button = AN_PlusButton.made[0];
		Assert.Equal("https://market.android.com/details?id=" + AdIDs.GamePackageName, button.url);
		Assert.Equal(TextAnchor.MiddleRight, button.gravity);
		Assert.False(button.shown);
		// A resume refreshes the button only while it is shown: 0 refreshes before Show, 1 after a
		// pause and resume while shown, and still 1 after Hide.
		UnityPlayer.Pause(false);
		Assert.Equal(0, button.refreshes);
		GPlus.Instance.Show();
		Assert.True(button.shown);
		UnityPlayer.Pause(true);
		UnityPlayer.Pause(false);
		Assert.Equal(1, button.refreshes);
		GPlus.Instance.Hide();
		UnityPlayer.Pause(false);
		Assert.False(button.shown);
		Assert.Equal(1, button.refreshes);
	}

	[Fact]
	public void TheAdSettingsComeFromTheShippedFile()
	{
		Host.Fresh();
		// These are the exact values GetAllIDs loads, and IsPortraitGame false means a landscape
		// game.
		AdIDs.GetAllIDs();
		Assert.Equal("ADMOB_ID_PLACEHOLDER", AdIDs.Admob_ID);
		Assert.Equal("com.example.dragracing", AdIDs.GamePackageName);
		Assert.Equal("DragRacingMenu", AdIDs.NextLevel);
		Assert.False(AdIDs.IsPortraitGame);
	}

	[Fact]
	public void TheFacebookLoadersHandOverTheirImplementations()
	{
		Host.Fresh();
		UnityPlayer.Scene("fb", () =>
		{
			Scenes.Add<Facebook.AndroidFacebookLoader>("android");
			Scenes.Add<Facebook.CanvasFacebookLoader>("canvas");
		});
		UnityPlayer.Load("fb");
		UnityPlayer.Step();
		// The Android loader hands over an AndroidFacebook named UnityFacebookSDKPlugin, and the
		// canvas loader sets FB.remoteClassName.
		var first = FB.facebook as AndroidFacebook;
		Assert.Equal("UnityFacebookSDKPlugin", first.name);
		Assert.Equal("CanvasFacebook", FB.remoteClassName);
		// A second Android loader leaves FB.facebook as the first instance.
		Scenes.Add<Facebook.AndroidFacebookLoader>("android again");
		UnityPlayer.Step();
		Assert.Same(first, FB.facebook);
	}

	[Fact]
	public void TheOldMenusLoadTheNextSceneOnlyFromTheObjectNamedPlay()
	{
		// Each pair is a scene name and the scene its play object should load, and the same checks
		// run for LevelFail and for menu.
		foreach (var screen in new[] { ("fail", "NewMenu"), ("oldmenu", "carSelection") })
		{
			Host.Fresh();
			UnityPlayer.Scene(screen.Item1, () =>
			{
				Host.MainCamera();
				// Both objects get colliders at depth 10, and the asserts show that the click at
				// 640,608 hits other and the click at 640,400 hits play.
				Scenes.Obj("play", null, 0, 0, 10).AddComponent<BoxCollider>();
				Scenes.Obj("other", null, 0, 3, 10).AddComponent<BoxCollider>();
				if (screen.Item1 == "fail") Scenes.Add<LevelFail>("screen"); else Scenes.Add<menu>("screen");
			});
			UnityPlayer.Load(screen.Item1);
			UnityPlayer.Click(640, 608);
			UnityPlayer.Step();
			// Clicking other leaves the scene loaded, and LevelFailed is true only on the fail
			// screen.
			Assert.Equal(screen.Item1, Application.loadedLevelName);
			Assert.Equal(screen.Item1 == "fail", LevelFail.LevelFailed);
			UnityPlayer.Click(640, 400);
			UnityPlayer.Step();
			// Clicking play loads the scene paired with that screen.
			Assert.Equal(screen.Item2, Application.loadedLevelName);
		}
	}

	[Fact]
	public void DraggingTurnsTheShowroomCarAndKeysRecolourIt()
	{
		Host.Fresh();
		UnityPlayer.Scene("showroom", () =>
		{
			Host.MainCamera();
			var car = Scenes.Obj("car", null, 0, 0, 10);
			car.AddComponent<BoxCollider>();
			car.AddComponent<ObjectRotator>().Y_axis = true;
			Scenes.Add<colorChanger>("paint").dummycar = car;
			car.AddComponent<MeshRenderer>();
		});
		UnityPlayer.Load("showroom");
		var car = GameObject.Find("car");
		UnityPlayer.Press(640, 400);
		UnityPlayer.Step();
		UnityPlayer.Move(650, 400);
		UnityPlayer.Step();
		// A 10 px drag to the right turns the car to 356 degrees, which is -4 degrees about y.
		Assert.Equal(356, car.transform.eulerAngles.y, 3);
		UnityPlayer.Release();
		UnityPlayer.Step();
		UnityPlayer.Move(700, 400);
		UnityPlayer.Step();
		// After release, further movement leaves the angle at 356.
		Assert.Equal(356, car.transform.eulerAngles.y, 3);
		// I, O and P paint the car gray, blue and yellow, with each key held down for one step.
		foreach (var key in new[] { (KeyCode.I, Color.gray), (KeyCode.O, Color.blue), (KeyCode.P, Color.yellow) })
		{
			UnityPlayer.Key(key.Item1, true);
			UnityPlayer.Step();
			UnityPlayer.Key(key.Item1, false);
			Assert.Equal(key.Item2, car.renderer.material.color);
		}
	}
}

public class EffectTests
{
	[Fact]
	public void EachEffectDoesItsOneThing()
	{
		Host.Fresh();
		// The screen is reset to 640 by 400, and arrowtex is registered as a resource, which the
		// arrow's material then shows.
		UnityPlayer.Reset(640, 400);
		Scenes.Register();
		var wide = new Texture2D();
		UnityPlayer.Resource("arrowtex", wide);
		UnityPlayer.Scene("effects", () =>
		{
			Scenes.Add<arrowrotate>("spinner");
			var bg = Scenes.Gui("background");
			// There are three backgrounds, and bgNum 2, set before the load, selects the third
			// one.
			bg.gameObject.AddComponent<BgTextures>().Backgrounds = Scenes.Many(3, i => new Texture2D());
			Scenes.Add<MeshRenderer>("arrow").gameObject.AddComponent<descarrowcolor>();
			var booster = Scenes.Add<AudioSource>("booster");
			// The booster starts with its AudioSource disabled, and Boosterpart enables it and
			// starts it playing.
			booster.enabled = false;
			booster.clip = Scenes.Clip(1);
			booster.gameObject.AddComponent<Boosterpart>();
			var skin = Scenes.Add<MeshRenderer>("skin").gameObject.AddComponent<dummySkinrotation>();
			// A speed of 2 scrolls the texture offset at twice Time.time, while the 0.5 skin ends
			// up with its renderer disabled.
			skin.AnimationSpeed = 2;
			Scenes.Add<MeshRenderer>("slowskin").gameObject.AddComponent<dummySkinrotation>().AnimationSpeed = 0.5f;
			Scenes.Add<cameraMovement>("cameramover");
			Scenes.Gui("settings_bg", 0.5f, 0.5f, 100).gameObject.AddComponent<DragRaceSettings>();
			Scenes.Gui("achiv_gui", 0.5f, 0.5f, 60).gameObject.AddComponent<Cyviza_Util>();
			Scenes.Obj("player", null, 0, 0, 30).tag = "Player";
			Scenes.Add<camer>("chasecam");
		});
		BgTextures.bgNum = 2;
		// inMenu is cleared first, so a true value afterwards shows that cameraMovement set it.
		cameraMovement.inMenu = false;
		UnityPlayer.Load("effects");
		UnityPlayer.Run(0.06f);
		// After 0.06 s the spinner has turned 15 degrees about y.
		Assert.Equal(15, GameObject.Find("spinner").transform.eulerAngles.y, 3);
		Assert.Same(GameObject.Find("background").GetComponent<BgTextures>().Backgrounds[2], Host.Gui("background").texture);
		Assert.Same(wide, GameObject.Find("arrow").renderer.material.mainTexture);
		Assert.Equal("Self-Illumin/Diffuse", GameObject.Find("arrow").renderer.material.shader.name);
		Assert.True(GameObject.Find("booster").audio.enabled && GameObject.Find("booster").audio.isPlaying);
		Assert.Equal(Time.time * 2, GameObject.Find("skin").renderer.material.mainTextureOffset.x, 3);
		Assert.False(GameObject.Find("slowskin").renderer.enabled);
		Assert.True(cameraMovement.inMenu);
		// The GUI scripts centre their pixelInset, making a 50 px square for settings_bg and a 30
		// px square for achiv_gui.
		Assert.Equal(new Rect(-25, -25, 50, 50).ToString(), Host.Gui("settings_bg").pixelInset.ToString());
		Assert.Equal(new Rect(-15, -15, 30, 30).ToString(), Host.Gui("achiv_gui").pixelInset.ToString());
		// The chase camera closes in on the object tagged Player over two seconds.
		float before = (GameObject.Find("chasecam").transform.position - GameObject.Find("player").transform.position).magnitude;
		UnityPlayer.Run(2);
		Assert.True((GameObject.Find("chasecam").transform.position - GameObject.Find("player").transform.position).magnitude < before);
		// After the two-second run, the first drawn label reads 00:02.
		Assert.Equal("00:02", UnityPlayer.Labels[0]);
	}

	[Fact]
	public void TheRaceEffectsFollowTheHerosSpeed()
	{
		Host.Fresh();
		UnityPlayer.Scene("MainGame", () =>
		{
			Scenes.Race();
			Scenes.Add<MeshRenderer>("arrows").gameObject.AddComponent<ArrowPanelAnimation>();
		});
		UnityPlayer.Load("MainGame");
		UnityPlayer.Click(200, 200);
		UnityPlayer.Run(5);
		float speed = camfollow.mee.HeroCar.rigidbody.velocity.x;
		Assert.True(speed > 5);
		// The arrows' offset scrolls at speed / 50 times Time.time, and the needle angle lies
		// between 1 and the speed in degrees.
		Assert.Equal(Time.time * speed / 50, GameObject.Find("arrows").renderer.material.mainTextureOffset.x, 1);
		Assert.InRange(GameObject.Find("speedneedle").transform.localEulerAngles.y, 1, 100 * speed / 100);
	}
}
