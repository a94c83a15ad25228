/*
 * Exercises the in-level scripts by building each one as a scene object, setting saved preferences
 * and static game flags, and then driving triggers, clicks, key presses and timed frames. The
 * assertions check statics, panels, sounds, opened links and loaded scenes. Bus puts the trigger
 * and the on-screen GUI on one object so they share its AudioSource, and Panels builds the panel
 * canvas. Several tests build a fresh bus or canvas after a scene load, because the load destroys
 * the old one. The screen size is fixed first wherever a test clicks, since click points are
 * screen positions.
 */
using System.Collections.Generic;
using GoogleMobileAds.Api;
using Heyzap;
using UnityEngine;
using Xunit;

// Jobs 13 to 19: the bus run, its power-ups, coins, overlay, panels and chosen car.
public class PlayTests : Play
{
	// The bus as its scene holds it: the trigger, the play overlay and their sounds on one object.
	static powerUpsTrigger Bus()
	{
		// Built first so the GUI script can be given this music player as its AS field.
		AudioScript music = On<AudioScript>("Music");
		return On<powerUpsTrigger>("Car", p =>
		{
			p.gameObject.AddComponent<AudioSource>();
			GUIManagerScript gui = p.gameObject.AddComponent<GUIManagerScript>();
			gui.AS = music;
			// The Fill inside On covers only the trigger's own fields, so the GUI script added
			// here is filled separately.
			Fill(gui);
			// The clip fields are set by name, and the assertions below read these names back from
			// the last one-shot.
			foreach (string clip in new[] { "Magnetsound", "ShieldSound", "turboSound", "CoinSound", "BigCoin" })
				typeof(powerUpsTrigger).GetField(clip).SetValue(p, new AudioClip(clip, 1f));
		});
	}

	static GameObject Pickup(string name)
	{
		GameObject pickup = Go(name);
		// The collider lets the pickup be passed to OnTriggerEnter; the trigger tells pickups
		// apart by name, with both "magnet_01" and "magnet" counting as a magnet.
		pickup.AddComponent<BoxCollider>();
		return pickup;
	}

	static C3 Panels()
	{
		return On<C3>("Canvas");
	}

	[Fact]
	public void TheMapButtonSwitchesCamerasAndControls()
	{
		Camera main = Go("Main Camera").AddComponent<Camera>();
		Camera map = Go("MapCamera").AddComponent<Camera>();
		// Index 0 is the driving camera and index 1 the map camera; the first frame leaves only
		// the first one enabled.
		MapButton button = On<MapButton>("MapButton", b => b.camera = new List<Camera> { main, map });
		Host.Frame();
		Assert.True(main.enabled);
		Assert.False(map.enabled);
		button.switchCamera();
		Assert.True(map.enabled);
		Assert.False(main.enabled);
		Assert.False(button.joystick.activeSelf);
		button.switchCamera();
		Assert.True(main.enabled);
		Assert.True(button.jumpButton.activeSelf);
	}

	[Fact]
	public void PowerUpsTakeEffectAndWearOff()
	{
		powerUpsTrigger bus = Bus();
		Host.Frame();
		Assert.False(bus.EngineAudio.isPlaying);
		GameObject magnet = Pickup("magnet_01");
		bus.SendMessage("OnTriggerEnter", magnet.GetComponent<Collider>());
		Assert.True(powerUpsTrigger.magnet);
		Assert.True(bus.magnetFx.gameObject.activeSelf);
		Assert.Equal("turboSound", bus.GetComponent<AudioSource>().lastOneShot.name);
		// The magnet spawns its effect as the bus's first child, and on the next frame the pickup
		// is destroyed, which the engine's bool check reports as false.
		Assert.Equal("magnetCollide(Clone)", bus.transform.GetChild(0).name);
		Host.Frame();
		Assert.False(magnet);

		bus.SendMessage("OnTriggerEnter", Pickup("shield").GetComponent<Collider>());
		Assert.True(powerUpsTrigger.shield);
		Assert.Equal(100, HealthBar.Health);
		// At 1.1 s the shield is over, but the earlier magnet still runs; at 5.1 s the magnet ends
		// too and the engine sound starts.
		Host.Seconds(1.1f);
		Assert.False(powerUpsTrigger.shield);
		Assert.False(bus.sheildFx.gameObject.activeSelf);
		Assert.True(powerUpsTrigger.magnet);
		Host.Seconds(4f);
		Assert.True(bus.EngineAudio.isPlaying);
		Assert.False(powerUpsTrigger.magnet);
		Assert.False(bus.magnetFx.gameObject.activeSelf);
		// A second magnet restarts the 5 s.
		bus.SendMessage("OnTriggerEnter", Pickup("magnet").GetComponent<Collider>());
		Host.Seconds(3f);
		bus.SendMessage("OnTriggerEnter", Pickup("magnet").GetComponent<Collider>());
		Host.Seconds(3f);
		// This is 6 s after the first magnet and 3 s after the second.
		Assert.True(powerUpsTrigger.magnet);

		bus.SendMessage("OnTriggerEnter", Pickup("money").GetComponent<Collider>());
		Assert.Equal("CoinSound", bus.GetComponent<AudioSource>().lastOneShot.name);
		bus.SendMessage("OnTriggerEnter", Pickup("big_coin").GetComponent<Collider>());
		Assert.Equal("BigCoin", bus.GetComponent<AudioSource>().lastOneShot.name);
		Assert.Equal(1, powerUpsTrigger.coinsInc);
		Assert.Equal(1, powerUpsTrigger.bigCoinsInc);

		bus.transform.position = new Vector3(0, 0, 12.8f);
		Host.Frame();
		// A z of 12.8 is stored as 12 whole units.
		Assert.Equal(12, powerUpsTrigger.distanceCovered);
	}

	[Fact]
	public void PickupsAreIgnoredWhilePausedFailedOrFinished()
	{
		powerUpsTrigger bus = Bus();
		Host.Frame();
		GameObject coin = Pickup("money");
		foreach (string state in new[] { "gamepaused", "gamefailed", "gamefinished" })
		{
			// Each flag is raised alone for one trigger and then lowered, so each state is checked
			// by itself; the coin is neither counted nor destroyed.
			typeof(gamemanager).GetField(state).SetValue(null, true);
			bus.SendMessage("OnTriggerEnter", coin.GetComponent<Collider>());
			typeof(gamemanager).GetField(state).SetValue(null, false);
		}
		Host.Frame();
		Assert.Equal(0, powerUpsTrigger.coinsInc);
		Assert.True(coin);
	}

	[Fact]
	public void CoinsSpinAndFlyToTheCarUnderTheMagnet()
	{
		GameObject car = Go("Car");
		Go("particlePoint").transform.parent = car.transform;
		CoinsRotate spinning = On<CoinsRotate>("Coin", c => c.transform.position = new Vector3(0, 0, 50));
		CoinsMagnet pulled = On<CoinsMagnet>("Coin", c => c.transform.position = new Vector3(0, 0, 50));
		Host.Frames(2);
		// Neither coin moves before the magnet is on, and with timeScale at 0 the spin also stops.
		Assert.Equal(6.5f, spinning.transform.eulerAngles.y);
		Assert.Equal(50f, spinning.transform.position.z);
		Assert.Equal(50f, pulled.transform.position.z);
		Time.timeScale = 0f;
		Host.Frames(10);
		Assert.Equal(6.5f, spinning.transform.eulerAngles.y);

		// Two frames of 1/64 s, two fixed steps of 0.02 s: the spinning coin closes 3 units a step
		// on the moved car's particlePoint, the other 1 unit a frame on the car.
		Time.timeScale = 1f;
		car.transform.position = new Vector3(0, 0, 60);
		powerUpsTrigger.magnet = true;
		Host.Frames(2);
		// 50 + 2 × 3 = 56 for the spinning coin and 50 + 2 × 1 = 52 for the pulled one.
		Assert.Equal(56f, spinning.transform.position.z);
		Assert.Equal(52f, pulled.transform.position.z);
	}

	[Fact]
	public void TheHornIsLockedOutFor8AndAHalfSeconds()
	{
		Screen.width = 720;
		Screen.height = 1280;
		GUIManagerScript gui = Bus().GetComponent<GUIManagerScript>();
		Host.Frame();
		Host.Click(540, 750);
		Host.Frames(2);
		Assert.True(gui.BusHorn.isPlaying);
		gui.BusHorn.Stop();
		// After another 8 s the horn is still locked out; at 9 s in all it plays again.
		Host.Seconds(8f);
		Host.Click(540, 750);
		Host.Frames(2);
		Assert.False(gui.BusHorn.isPlaying);
		Host.Seconds(1f);
		Host.Click(540, 750);
		Host.Frames(2);
		Assert.True(gui.BusHorn.isPlaying);
	}

	[Fact]
	public void EscapeAndThePauseMenu()
	{
		Screen.width = 720;
		Screen.height = 1280;
		GUIManagerScript gui = Bus().GetComponent<GUIManagerScript>();
		Host.Frame();
		Host.Press(KeyCode.Escape);
		Host.Frame();
		Assert.True(gamemanager.gamepaused);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(0f, AudioListener.volume);
		// Escape zeroes time and volume and disables the music player, and a second Escape undoes
		// all three.
		Assert.False(gui.AS.enabled);
		Host.Press(KeyCode.Escape);
		Host.Frame();
		Assert.False(gamemanager.gamepaused);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(gui.AS.enabled);

		Host.Press(KeyCode.Escape);
		Host.Frame();
		// This pause-menu click resumes the game and restores the volume to 1.
		Host.Click(300, 420);
		Host.Frame();
		Assert.False(gamemanager.gamepaused);
		Assert.Equal(1f, AudioListener.volume);

		gamemanager.gamepaused = true;
		Host.Click(400, 1050);
		Host.Frame();
		Host.Click(160, 1050);
		Host.Frame();
		Assert.Equal(2, Host.OpenedURLs.Count);
		Host.Click(450, 580);
		Host.Frame();
		Assert.Equal("MainMenu", Application.loadedLevelName);

		// The restart reloads this scene, named Level1, and destroys the old bus; the new bus
		// starts unpaused with its music enabled.
		Host.StartScene(2);
		gui = Bus().GetComponent<GUIManagerScript>();
		Host.Frame();
		Assert.False(gamemanager.gamepaused);
		Host.Press(KeyCode.Escape);
		Host.Frame();
		Host.Click(150, 580);
		Host.Frame();
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("Level1", Application.loadedLevelName);
		Assert.False(gui);
		gui = Bus().GetComponent<GUIManagerScript>();
		Host.Frame();
		Assert.False(gamemanager.gamepaused);
		Assert.True(gui.AS.enabled);
	}

	[Fact]
	public void GameOverBanksTheCoinsOnceAndOffersRestartAndMoreApps()
	{
		Screen.width = 720;
		Screen.height = 1280;
		Ads();
		PlayerPrefs.SetInt("Sindh", 1);
		PlayerPrefs.SetInt("TotalCoins", 10);
		C3 panels = Panels();
		GUIManagerScript gui = Bus().GetComponent<GUIManagerScript>();
		Host.Frames(2);
		powerUpsTrigger.coinsInc = 5;
		gui.GameOver();
		Host.Frames(3);
		// The 10 saved coins plus 5 collected give 15 after the game-over frames, and the lose
		// panel shows the 5.
		Assert.Equal(15, PlayerPrefs.GetInt("TotalCoins"));
		Assert.True(panels.losepanel.activeSelf);
		Assert.Equal("5", panels.losetxt.text);
		Assert.Equal(1, InterstitialAd.Shown);
		Assert.Equal(0f, AudioListener.volume);

		Host.Click(420, 530);
		Host.Frame();
		Assert.Equal(0, Application.loadedLevel);
		Host.Click(400, 1050);
		Host.Frame();
		Host.Click(160, 1050);
		Host.Frame();
		Assert.Equal(new[] { "https://play.google.com/store/apps/details?id=com.example.appone", "https://play.google.com/store/apps/details?id=com.example.appthree" }, Host.OpenedURLs);
		Host.Click(180, 530);
		Host.Frame();
		// This click restarts the level and destroys the bus; a new bus starts at full volume with
		// the on-screen UI off.
		Assert.False(gui);
		Assert.Equal(1f, AudioListener.volume);
		Bus();
		Host.Frame();
		Assert.False(GUIManagerScript.showUI);
		Assert.Equal(1f, AudioListener.volume);
	}

	[Fact]
	public void GameOverOffersHomeInTwoWayOnly()
	{
		Screen.width = 720;
		Screen.height = 1280;
		PlayerPrefs.SetInt("TwoWay", 1);
		Host.StartScene(2);
		Panels();
		GUIManagerScript gui = Bus().GetComponent<GUIManagerScript>();
		Host.Frame();
		gui.GameOver();
		Host.Click(420, 530);
		Host.Frame();
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void C3ShowsTheCoinsAndThePanelsOfTheChosenLanguage()
	{
		Ads();
		PlayerPrefs.SetInt("Sindh", 1);
		C3 panels = Panels();
		powerUpsTrigger.coinsInc = 7;
		Host.Frame();
		Assert.Equal("7", panels.coins.text);
		panels.pause();
		Assert.True(panels.pausepanel.activeSelf);
		Assert.False(panels.mainpanel.activeSelf);
		Assert.True(gamemanager.gamepaused);
		Assert.Equal(0f, Time.timeScale);
		// Pausing clears the saved Sindh flag and resuming sets it back, so it reads 0 only while
		// paused.
		Assert.Equal(0, PlayerPrefs.GetInt("Sindh"));
		Assert.Equal(1, InterstitialAd.Shown);
		panels.resumebtm();
		Assert.False(panels.pausepanel.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1, PlayerPrefs.GetInt("Sindh"));

		PlayerPrefs.SetInt("Sindh", 0);
		PlayerPrefs.SetInt("english", 1);
		panels.pause();
		Assert.True(panels.englishpausepanel.activeSelf);
		panels.resumebtmeng();
		Assert.False(panels.englishpausepanel.activeSelf);
		Assert.False(gamemanager.gamepaused);
		panels.lose();
		Assert.True(panels.englishlosepanel.activeSelf);
		Assert.Equal("7", panels.engtxt.text);
		panels.replaybtneng();
		// Each replay button writes its own language flag back to 1, and the reload then destroys
		// the canvas.
		Assert.Equal(1, PlayerPrefs.GetInt("english"));
		panels.replaybtn();
		Assert.Equal(1, PlayerPrefs.GetInt("Sindh"));
		Host.Frame();
		Assert.False(panels);

		Time.timeScale = 0f;
		Panels().Homebtneng();
		Panels().Homebtn();
		Assert.Equal(1f, Time.timeScale);
		// The count runs across the whole test, including the two home buttons on fresh canvases,
		// which also put timeScale back to 1.
		Assert.Equal(5, InterstitialAd.Shown);
	}

	[Fact]
	public void C3PauseFallsBackToHeyzapWithoutAnInterstitial()
	{
		Ads("");
		PlayerPrefs.SetInt("english", 1);
		Panels().pause();
		// With an empty interstitial id, pause shows the other network's interstitial instead.
		Assert.Equal(0, InterstitialAd.Shown);
		Assert.Equal(1, HZInterstitialAd.Shown);
	}

	[Fact]
	public void MyCanvasManagerPanels()
	{
		MyCanvasManager panels = On<MyCanvasManager>("Canvas");
		Host.Frame();
		Assert.False(panels.PausePanel.activeSelf);
		panels.pause();
		Assert.True(panels.PausePanel.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(gamemanager.gamepaused);
		panels.Resume();
		Assert.True(panels.MainPanel.activeSelf);
		Assert.Equal(1f, AudioListener.volume);
		Assert.False(gamemanager.gamepaused);
		powerUpsTrigger.coinsInc = 3;
		panels.lose();
		Assert.True(panels.LosePanel.activeSelf);
		Assert.Equal("3", panels.coins.text);

		Host.StartScene(2);
		panels = On<MyCanvasManager>("Canvas");
		panels.Replay();
		Host.Frame();
		Assert.Equal("Level1", Application.loadedLevelName);
		// Replay reloads Level1 and destroys the canvas; Home on a new canvas then goes to scene
		// 0.
		Assert.False(panels);
		On<MyCanvasManager>("Canvas").Home();
		Host.Frame();
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void OnlyTheChosenCarIsActive()
	{
		PlayerPrefs.SetInt("EnableCar", 2);
		GameObject[] cars = { Go("Car0"), Go("Car1"), Go("Car2") };
		On<CarControllerScript>("Cars", c => c.cars = cars);
		Host.Frame();
		// The saved index 2 picks the third car, and the others are turned off.
		Assert.Equal(new[] { false, false, true }, System.Array.ConvertAll(cars, car => car.activeSelf));
	}
}
