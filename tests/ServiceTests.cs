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
		GPlus.Instance.Create();
		var button = AN_PlusButton.made[0];
		Assert.Equal("https://market.android.com/details?id=" + AdIDs.GamePackageName, button.url);
		Assert.Equal(TextAnchor.MiddleRight, button.gravity);
		Assert.False(button.shown);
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
		AdIDs.GetAllIDs();
		Assert.Equal("ADMOB_ID_PLACEHOLDER", AdIDs.Admob_ID);
		Assert.Equal("com.example.dragracing", AdIDs.GamePackageName);
		Assert.Equal("DragRacingMenu", AdIDs.NextLevel);
		Assert.False(AdIDs.IsPortraitGame);
		Assert.Equal(0.5f, AdIDs.NextLevelLoadTime);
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
		var first = FB.facebook as AndroidFacebook;
		Assert.Equal("UnityFacebookSDKPlugin", first.name);
		Assert.Equal("CanvasFacebook", FB.remoteClassName);
		Scenes.Add<Facebook.AndroidFacebookLoader>("android again");
		UnityPlayer.Step();
		Assert.Same(first, FB.facebook);
	}

	[Fact]
	public void TheOldMenusLoadTheNextSceneOnlyFromTheObjectNamedPlay()
	{
		foreach (var screen in new[] { ("fail", "NewMenu"), ("oldmenu", "carSelection") })
		{
			Host.Fresh();
			UnityPlayer.Scene(screen.Item1, () =>
			{
				var cam = Scenes.Obj("camera");
				cam.tag = "MainCamera";
				cam.AddComponent<Camera>();
				Scenes.Obj("play", null, 0, 0, 10).AddComponent<BoxCollider>();
				Scenes.Obj("other", null, 0, 3, 10).AddComponent<BoxCollider>();
				if (screen.Item1 == "fail") Scenes.Add<LevelFail>("screen"); else Scenes.Add<menu>("screen");
			});
			UnityPlayer.Load(screen.Item1);
			UnityPlayer.Click(640, 608);
			UnityPlayer.Step();
			Assert.Equal(screen.Item1, Application.loadedLevelName);
			Assert.Equal(screen.Item1 == "fail", LevelFail.LevelFailed);
			UnityPlayer.Click(640, 400);
			UnityPlayer.Step();
			Assert.Equal(screen.Item2, Application.loadedLevelName);
		}
	}

	[Fact]
	public void DraggingTurnsTheShowroomCarAndKeysRecolourIt()
	{
		Host.Fresh();
		UnityPlayer.Scene("showroom", () =>
		{
			var cam = Scenes.Obj("camera");
			cam.tag = "MainCamera";
			cam.AddComponent<Camera>();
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
		Assert.Equal(356, car.transform.eulerAngles.y, 3);
		UnityPlayer.Release();
		UnityPlayer.Step();
		UnityPlayer.Move(700, 400);
		UnityPlayer.Step();
		Assert.Equal(356, car.transform.eulerAngles.y, 3);
		foreach (var key in new[] { (KeyCode.I, Color.gray), (KeyCode.O, Color.blue), (KeyCode.P, Color.yellow) })
		{
			UnityPlayer.Key(key.Item1, true);
			UnityPlayer.Step();
			UnityPlayer.Key(key.Item1, false);
			Assert.Equal(key.Item2, car.renderer.material.color);
		}
	}
}
