/*
 * Drives the level select, the first-run level locks and nine page pickers through their own
 * button methods, then checks sprites, active objects, saved preferences and the loaded scene
 * after a frame. One reflective test covers every picker: it reads fields and calls methods by
 * name. Each listed type must therefore expose Images, left, right, lvlLock and txt, plus
 * StoreNext, StorePrvious and MissionStart.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Jobs 8 to 11: the level select, its level buttons, the level locks and the pickers.
public class PickerTests : Play
{
	[Fact]
	public void LevelSelectStartsOnlyUnlockedLevels()
	{
		Host.StartScene(1);
		Host.Frame();
		Assert.Equal("2_locked", Scenes.Select.level2Button.GetComponent<Image>().sprite.name);
		Assert.Equal("5_locked", Scenes.Select.level5Button.GetComponent<Image>().sprite.name);
		// Both levels are locked, so after the next frame the level select, scene 1, is still
		// loaded.
		Scenes.Select.startLevel2();
		Scenes.Select.startLevel5();
		Host.Frame();
		Assert.Equal(1, Application.loadedLevel);

		Scenes.Select.startLevel1();
		Host.Frame();
		Assert.Equal("Level1", Application.loadedLevelName);
		// Level one needs no unlock key, and starting it also stores 1 under "banner".
		Assert.Equal(1, PlayerPrefs.GetInt("banner"));
	}

	[Fact]
	public void AnUnlockedLevelLoadsAndBackReturnsToTheMenu()
	{
		PlayerPrefs.SetInt("Level3Unlocked", 1);
		Host.StartScene(1);
		Host.Frame();
		Assert.Equal("3_unlocked", Scenes.Select.level3Button.GetComponent<Image>().sprite.name);
		Scenes.Select.startLevel3();
		// The loading panel shows at once, before the level load completes on the next frame.
		Assert.True(Scenes.Select.LoadingPanel.activeSelf);
		Host.Frame();
		Assert.Equal("Level3", Application.loadedLevelName);

		Host.StartScene(1);
		Host.Frame();
		Scenes.Select.Back();
		Host.Frame();
		Assert.Equal(0, Application.loadedLevel);
		Host.StartScene(1);
		Host.Frame();
		Host.Press(KeyCode.Escape);
		Host.Frame();
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void LevelButtonsShowTheSavedStarsAndBestTime()
	{
		PlayerPrefs.SetInt("Level2Stars", 2);
		PlayerPrefs.SetInt("Level2TimeTaken", 135);
		Host.StartScene(1);
		Host.Frame();
		LevelsButtons level2 = Scenes.LevelButtons[1];
		// The 135 saved seconds give 135 / 60 = 2 minutes and 135 % 60 = 15 seconds. The parts are
		// not zero-padded, as the "0:0" of an unplayed level shows.
		Assert.Equal("Best Time: 2:15", level2.bestTimeText.text);
		// LevelButtons[1] is level two's button, and only its stars with the filled sprite are
		// counted.
		Assert.Equal(2, level2.starsTaken.FindAll(s => s.GetComponent<Image>().sprite == level2.filledStar).Count);
		Assert.Equal("Best Time: 0:0", Scenes.LevelButtons[0].bestTimeText.text);
	}

	[Fact]
	public void AFirstRunUnlocksLevelOneOnly()
	{
		levelsManager levels = On<levelsManager>("Levels", l => l.locke = new[] { Go("Lock1"), Go("Lock2") });
		Host.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("LevelNumber"));
		Assert.False(levels.locke[0].activeSelf);
		Assert.True(levels.locke[1].activeSelf);
		// On a first run level two is locked, so scene 0 stays loaded; level one loads scene 1.
		levels.LevelNumber(2);
		Host.Frame();
		Assert.Equal(0, Application.loadedLevel);
		levels.LevelNumber(1);
		Host.Frame();
		Assert.Equal(1, Application.loadedLevel);
	}

	// The last page is the one that hides the right arrow.
	[Theory]
	[InlineData(typeof(Store), 2)]
	[InlineData(typeof(Store1), 2)]
	[InlineData(typeof(Store2), 4)]
	[InlineData(typeof(Store3), 4)]
	[InlineData(typeof(Mapview), 2)]
	[InlineData(typeof(MapView2), 4)]
	[InlineData(typeof(mapview222), 4)]
	[InlineData(typeof(BusShowroom2), 4)]
	[InlineData(typeof(Levels), 5)]
	public void APickerPagesAndStartsOnlyAnOpenPage(Type pickerType, int lastPage)
	{
		GameObject[] images = { Go("Page0"), Go("Page1"), Go("Page2") };
		// Images is set before activation so the picker's start-up sees all three pages; Play
		// fills in the other parts.
		Component picker = On(pickerType, "Picker", p => pickerType.GetField("Images").SetValue(p, images));
		Func<string, GameObject> part = field => (GameObject)pickerType.GetField(field).GetValue(picker);
		Action<string> press = button => pickerType.GetMethod(button).Invoke(picker, null);
		Host.Frame();
		Assert.True(images[0].activeSelf);
		Assert.False(images[1].activeSelf);
		Assert.False(part("left").activeSelf);

		press("StoreNext");
		Host.Frame();
		Assert.True(images[1].activeSelf);
		Assert.True(part("left").activeSelf);
		Assert.True(part("lvlLock").activeSelf);
		press("MissionStart");
		Host.Frame();
		Assert.Equal("Locked....", ((Text)pickerType.GetField("txt").GetValue(picker)).text);
		Assert.Equal(0, Application.loadedLevel);

		// Only some pickers have the coin warnings, so each one is pressed only where its method
		// exists.
		if (pickerType.GetMethod("NotEnoughCoins") != null)
		{
			press("NotEnoughCoins");
			Assert.True(part("NECOINS").activeSelf);
		}
		if (pickerType.GetMethod("NotEnoughCoins2") != null)
		{
			press("NotEnoughCoins2");
			Assert.True(part("NOCOINS").activeSelf);
		}
		// The first page stays open on a fresh save; a page at Progress stays locked going back.
		press("StorePrvious");
		Assert.False(part("lvlLock").activeSelf);
		PlayerPrefs.SetInt("Progress", 1);
		press("StoreNext");
		press("StoreNext");
		// Two presses reach page 2, and the right arrow stays shown only if later pages follow,
		// that is when lastPage exceeds 2.
		Assert.Equal(lastPage > 2, part("right").activeSelf);
		press("StorePrvious");
		Assert.True(part("lvlLock").activeSelf);

		// Starting an earlier level keeps the higher Progress.
		PlayerPrefs.SetInt("Progress", 3);
		press("StoreNext");
		press("StorePrvious");
		Assert.False(part("lvlLock").activeSelf);
		press("MissionStart");
		Host.Frame();
		Assert.Equal("Scene2", Application.loadedLevelName);
		Assert.Equal(3, PlayerPrefs.GetInt("Progress"));
	}
}
