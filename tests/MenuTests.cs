/*
 * Builds CanvasButtons or CanvasButtonsaqib on a Canvas object, runs a frame, then presses their
 * buttons either by clicking OnGUI areas through Host.Click or by calling the public handler
 * methods, and checks panels, PlayerPrefs, audio volume, loaded scenes, ads, notifications and
 * opened URLs. Several tests find handlers by name through reflection, so those method names are
 * part of what is tested.
 */
using GoogleMobileAds.Api;
using Heyzap;
using UnityEngine;
using Xunit;

// Jobs 1 to 4, 20 and 21: the main menus of CanvasButtons and CanvasButtonsaqib.
public class MenuTests : Play
{
	// The OnGUI buttons on a 1280x720 screen.
	const float Column = 200, PlayRow = 230, HelpRow = 330, ExitRow = 440;

	[Fact]
	public void MainMenuButtonsSwitchThePanels()
	{
		PlayerPrefs.SetInt("TotalCoins", 500);
		CanvasButtons menu = On<CanvasButtons>("Canvas");
		Host.Frame();
		Assert.False(menu.ExitPanel.activeSelf);
		Assert.False(menu.BusShowRoom.gameObject.activeSelf);
		Assert.Equal("500", menu.Text1.text);

		// A click on the play row opens the bus showroom at once; the menu background is switched
		// off only on the following frame.
		Host.Click(Column, PlayRow);
		Host.Frame();
		Assert.True(menu.BusShowRoom.gameObject.activeSelf);
		Host.Frame();
		Assert.False(menu.MenuBg.enabled);
		menu.ShowRoomNext();
		Assert.False(menu.BusShowRoom.gameObject.activeSelf);
		Assert.True(menu.scrollViewMaps.gameObject.activeSelf);
		menu.mapback();
		Assert.True(menu.BusShowRoom.gameObject.activeSelf);
		Assert.True(menu.ShowRoomCamera.gameObject.activeSelf);
		menu.moodback();
		Assert.True(menu.scrollViewMaps.gameObject.activeSelf);
		menu.ShowBack();
		Assert.False(menu.scrollViewMaps.gameObject.activeSelf);
		// backcar turns the showroom camera off, and the menu background comes back a frame later.
		menu.backcar();
		Assert.False(menu.ShowRoomCamera.gameObject.activeSelf);
		Host.Frame();
		Assert.True(menu.MenuBg.enabled);

		Host.Click(Column, HelpRow);
		Host.Frame();
		Assert.True(menu.HelpPanel.activeSelf);
		menu.HelpNo();
		Assert.False(menu.HelpPanel.activeSelf);
		Host.Click(Column, ExitRow);
		Host.Frame();
		Assert.True(menu.ExitPanel.activeSelf);
		menu.ExitNo();
		Assert.False(menu.ExitPanel.activeSelf);

		menu.PakSongs.SetActive(true);
		menu.SongsPanel.SetActive(true);
		// The camera's AudioSource is made only after the menu's first frame, so SongsBack finds
		// it when called.
		AudioSource cameraMusic = Go("Main Camera").AddComponent<AudioSource>();
		cameraMusic.enabled = false;
		menu.SongsBack();
		Assert.False(menu.PakSongs.activeSelf);
		Assert.False(menu.SongsPanel.activeSelf);
		Assert.True(cameraMusic.enabled);

		// Escape opens the exit panel like the exit button, and ExitYes quits.
		Host.Press(KeyCode.Escape);
		Host.Frame();
		Assert.True(menu.ExitPanel.activeSelf);
		menu.ExitYes();
		Assert.True(Host.HasQuit);
	}

	[Fact]
	public void TheSoundButtonFlipsTheStoredSetting()
	{
		PlayerPrefs.SetInt("soundOff", 1);
		CanvasButtons menu = On<CanvasButtons>("Canvas");
		Host.Frame();
		// A stored soundOff of 1 mutes the listener and gives the button the Sound_off texture on
		// the first frame.
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal("Sound_off", menu.soundBtn.normal.background.name);

		// (1020, 180) lies in the OnGUI sound button; each click flips soundOff and the volume
		// between 0 and 1.
		Host.Click(1020, 180);
		Host.Frame();
		Assert.Equal(0, PlayerPrefs.GetInt("soundOff"));
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal("Sound_on", menu.soundBtn.normal.background.name);
		Host.Click(1020, 180);
		Host.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("soundOff"));
		Assert.Equal(0f, AudioListener.volume);
	}

	/// <summary>
	/// Each row gives the handler name, the build index it must load and the TwoWay flag it stores;
	/// KPK, for example, loads scene 3 with TwoWay 1.
	/// </summary>
	[Theory]
	[InlineData(typeof(CanvasButtons), "OneWay", 1, 0)]
	[InlineData(typeof(CanvasButtons), "TwoWay", 1, 1)]
	[InlineData(typeof(CanvasButtons), "Azadi", 2, 1)]
	[InlineData(typeof(CanvasButtons), "Sindh", 2, 1)]
	[InlineData(typeof(CanvasButtons), "KPK", 3, 1)]
	[InlineData(typeof(CanvasButtons), "Balochistan", 4, 1)]
	[InlineData(typeof(CanvasButtonsaqib), "Pakistan", 1, 1)]
	[InlineData(typeof(CanvasButtonsaqib), "Azadi", 1, 1)]
	public void AGameModeStoresItsFlagsAndLoadsItsScene(System.Type menuType, string mode, int scene, int twoWay)
	{
		Ads();
		Component menu = On(menuType, "Canvas", c => { });
		Host.Frame();
		// Handlers are found by name, so renaming one breaks its row.
		menuType.GetMethod(mode).Invoke(menu, null);
		Host.Frame();
		Assert.Equal(scene, Application.loadedLevel);
		Assert.Equal(twoWay, PlayerPrefs.GetInt("TwoWay"));
		Assert.Equal(0, PlayerPrefs.GetInt("TimeBeat"));
	}

	[Fact]
	public void TimeBeatAndTheLaneButtons()
	{
		CanvasButtonsaqib menu = On<CanvasButtonsaqib>("Canvas");
		Host.Frame();
		// The lane buttons store 1, 2 and 0 lanes for playScene2, playScene1 and playScene3, and
		// playScene1 also hides the map list.
		menu.playScene2();
		Assert.Equal(1, PlayerPrefs.GetInt("NoOfLanes"));
		menu.scrollViewMaps.gameObject.SetActive(true);
		menu.playScene1();
		Assert.Equal(2, PlayerPrefs.GetInt("NoOfLanes"));
		Assert.False(menu.scrollViewMaps.gameObject.activeSelf);
		menu.playScene3();
		Assert.Equal(0, PlayerPrefs.GetInt("NoOfLanes"));

		menu.Timebeat();
		Host.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("TimeBeat"));
		// Only the range is checked, so TwoWay may come out 0 or 1.
		Assert.InRange(PlayerPrefs.GetInt("TwoWay"), 0, 1);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void CarsAreBoughtWithCoinsOrDiamonds()
	{
		PlayerPrefs.SetInt("TotalCoins", 25000);
		PlayerPrefs.SetInt("ExperirnceLevel", 10);
		PlayerPrefs.SetInt("TotalDaimonds", 310);
		CanvasButtons menu = On<CanvasButtons>("Canvas");
		// These five buys use exactly the 25000 coins and 310 diamonds and unlock Car1 to Car4.
		menu.UnclockCar1Coins();
		menu.UnclockCar2Coins();
		menu.UnclockCar2Daimond();
		menu.UnclockCar3Daimond();
		menu.UnclockCar4Daimond();
		Assert.Equal(0, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(0, PlayerPrefs.GetInt("TotalDaimonds"));
		for (int car = 1; car <= 4; car++) Assert.Equal(1, PlayerPrefs.GetInt("Car" + car));
	}

	[Fact]
	public void TooFewCoinsOrDiamondsBuyNoCar()
	{
		PlayerPrefs.SetInt("TotalCoins", 14999);
		PlayerPrefs.SetInt("ExperirnceLevel", 9);
		PlayerPrefs.SetInt("TotalDaimonds", 39);
		CanvasButtonsaqib menu = On<CanvasButtonsaqib>("Canvas");
		// With 14999 coins, experience level 9 and 39 diamonds, none of the Car2 to Car4 buys goes
		// through and nothing is spent.
		menu.UnclockCar2Coins();
		menu.UnclockCar2Daimond();
		menu.UnclockCar3Daimond();
		menu.UnclockCar4Daimond();
		Assert.Equal(14999, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(39, PlayerPrefs.GetInt("TotalDaimonds"));
		Assert.Equal(0, PlayerPrefs.GetInt("Car2"));
		// Car1 still sells for 10000 coins: 14999 - 10000 = 4999.
		menu.UnclockCar1Coins();
		Assert.Equal(1, PlayerPrefs.GetInt("Car1"));
		Assert.Equal(4999, PlayerPrefs.GetInt("TotalCoins"));
	}

	[Fact]
	public void TheLanguagePanelsStoreTheLanguageAndShowAds()
	{
		Ads();
		CanvasButtonsaqib menu = On<CanvasButtonsaqib>("Canvas");
		Host.Frame();
		// Sindhpnl stores Sindh as 1 and shows one interstitial; InterstitialAd.Shown adds up over
		// the test, reaching 6 by backbtn and 11 after ExitNo2.
		menu.Sindhpnl();
		Assert.Equal(1, PlayerPrefs.GetInt("Sindh"));
		Assert.True(menu.Sindhpanel.gameObject.activeSelf);
		Assert.False(menu.pannel.gameObject.activeSelf);
		Assert.Equal(1, InterstitialAd.Shown);
		menu.playsnd();
		Assert.True(menu.BusShowRoom.gameObject.activeSelf);
		Host.Frame();
		Assert.False(menu.MenuBg.enabled);
		menu.ShowRoomNext();
		Assert.True(menu.scrollViewMaps.gameObject.activeSelf);
		menu.mapback();
		Assert.True(menu.BusShowRoom.gameObject.activeSelf);
		menu.ShowBack();
		Assert.False(menu.BusShowRoom.gameObject.activeSelf);
		menu.helpsnd();
		Assert.True(menu.HelpPanel.activeSelf);
		menu.HelpNo();
		Assert.False(menu.HelpPanel.activeSelf);
		menu.exitsnd();
		Assert.True(menu.ExitPanel.activeSelf);
		menu.ExitNo();
		Assert.False(menu.ExitPanel.activeSelf);
		menu.backbtn();
		Assert.True(menu.pannel.gameObject.activeSelf);
		Assert.False(menu.Sindhpanel.gameObject.activeSelf);
		Assert.Equal(6, InterstitialAd.Shown);

		// The language flags exclude each other: englishpnl clears Sindh and a later Sindhpnl
		// clears english.
		menu.englishpnl();
		Assert.Equal(1, PlayerPrefs.GetInt("english"));
		Assert.Equal(0, PlayerPrefs.GetInt("Sindh"));
		Assert.True(menu.EnglishPanel.gameObject.activeSelf);
		menu.playeng();
		Assert.True(menu.busshowroom2.gameObject.activeSelf);
		menu.ShowRoomNext2();
		Assert.True(menu.mapview2.gameObject.activeSelf);
		menu.mapback2();
		Assert.True(menu.busshowroom2.gameObject.activeSelf);
		menu.ShowBack2();
		Assert.False(menu.busshowroom2.gameObject.activeSelf);
		// The English help panel hides the English panel, and HelpNoeng brings it back.
		menu.helpeng();
		Assert.True(menu.HelpPanel2.activeSelf);
		Assert.False(menu.EnglishPanel.gameObject.activeSelf);
		menu.HelpNoeng();
		Assert.False(menu.HelpPanel2.activeSelf);
		Assert.True(menu.EnglishPanel.gameObject.activeSelf);
		menu.exiteng();
		Assert.True(menu.ExitPanel2.activeSelf);
		menu.ExitNo2();
		Assert.False(menu.ExitPanel2.activeSelf);
		Assert.Equal(11, InterstitialAd.Shown);
		menu.backbtn();
		menu.Sindhpnl();
		Assert.Equal(0, PlayerPrefs.GetInt("english"));
		menu.ExitYes2();
		Assert.True(Host.HasQuit);
	}

	[Fact]
	public void WithNoInterstitialTheExitButtonsShowHeyzap()
	{
		Ads("");
		CanvasButtonsaqib menu = On<CanvasButtonsaqib>("Canvas");
		Host.Frame();
		// With no AdMob interstitial shown, the exit button falls back to a Heyzap interstitial.
		menu.exitsnd();
		Assert.Equal(0, InterstitialAd.Shown);
		Assert.Equal(1, HZInterstitialAd.Shown);
	}

	[Fact]
	public void TheLanguageMenusSoundButtonsAndEscape()
	{
		CanvasButtonsaqib menu = On<CanvasButtonsaqib>("Canvas");
		Host.Frame();
		// The two panels' sound handlers share the soundOff key: the first mutes, the second turns
		// it back on.
		menu.SoundOnOff();
		Assert.Equal(1, PlayerPrefs.GetInt("soundOff"));
		Assert.Equal(0f, AudioListener.volume);
		Assert.True(menu.OFF.activeSelf);
		Assert.False(menu.ON.activeSelf);
		menu.SoundOnOff2();
		Assert.Equal(0, PlayerPrefs.GetInt("soundOff"));
		Assert.Equal(1f, AudioListener.volume);
		Assert.True(menu.ON2.activeSelf);
		Assert.False(menu.OFF2.activeSelf);

		Host.Click(1020, 180);
		Host.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("soundOff"));
		Assert.Equal("Sound_off", menu.soundBtn.normal.background.name);

		Host.Press(KeyCode.Escape);
		Host.Frame();
		Assert.True(menu.ExitPanel.activeSelf);
		// While the exit panel is open the OnGUI sound button ignores the click, so soundOff stays
		// 1.
		Host.Click(1020, 180);
		Host.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("soundOff"));
	}

	[Fact]
	public void CanvasButtonsLanguagePanels()
	{
		CanvasButtons menu = On<CanvasButtons>("Canvas");
		Host.Frame();
		menu.englishlanguage();
		// CanvasButtons' language panels replace MainPanel and both back handlers restore it.
		Assert.True(menu.englishpanel.gameObject.activeSelf);
		Assert.False(menu.MainPanel.activeSelf);
		menu.BAcklangaugepaneleng();
		Assert.True(menu.MainPanel.activeSelf);
		menu.sindhlanguage();
		Assert.True(menu.pannel.gameObject.activeSelf);
		Assert.False(menu.englishpanel.gameObject.activeSelf);
		menu.BAcklangaugepanelsindh();
		Assert.False(menu.pannel.gameObject.activeSelf);
		Assert.True(menu.MainPanel.activeSelf);
	}

	[Theory]
	[InlineData(typeof(CanvasButtons))]
	[InlineData(typeof(CanvasButtonsaqib))]
	[InlineData(typeof(GUIManagerScript))]
	public void LeavingTheGameSchedulesTheReminder(System.Type script)
	{
		// GUIManagerScript is given an AudioScript as AS before its first frame; the other two
		// need no setup.
		On(script, "Menu", c => { if (c is GUIManagerScript gui) gui.AS = On<AudioScript>("Music"); });
		Host.Frame();
		// Resuming schedules nothing; pausing schedules reminder 1 with a delay of 7200 and the
		// game's title.
		Host.ApplicationPause(false);
		Assert.Null(LocalNotification.Pending(1));
		Host.ApplicationPause(true);
		Assert.Equal(7200, LocalNotification.Pending(1).Delay);
		Assert.Equal("Turbo Speed Rush", LocalNotification.Pending(1).Title);
	}

	[Fact]
	public void QuittingSchedulesTheReminder()
	{
		// ExitYes schedules the same reminder at once, without a frame.
		On<CanvasButtons>("Canvas").ExitYes();
		Assert.Equal(7200, LocalNotification.Pending(1).Delay);
	}

	[Fact]
	public void TheMoreGamesButtonsOpenTheirStorePages()
	{
		foreach (Component menu in new Component[] { On<CanvasButtons>("Canvas"), On<CanvasButtonsaqib>("Canvas") })
			foreach (string button in new[] { "btnCycle", "btnChicken", "btnArcherShooter", "btnArmySoldier", "btnAnimalHunter", "btnMonsterAttack" })
				menu.GetType().GetMethod(button).Invoke(menu, null);
		// Two menus times six buttons give 12 URLs, all different and all Google Play store pages.
		Assert.Equal(12, Host.OpenedURLs.Count);
		Assert.Equal(12, new System.Collections.Generic.HashSet<string>(Host.OpenedURLs).Count);
		Assert.All(Host.OpenedURLs, url => Assert.StartsWith("https://play.google.com/store/apps/details?id=", url));
	}
}
