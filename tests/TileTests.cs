/*
 * Builds a panel of four tiles under CanvasScript, runs frames, then checks which sprite tiles 1
 * to 3 show and what coins and unlock flags PlayerPrefs holds after menu purchases. Tiles and
 * Sprites serve every test. A purchase changes sprites at once, while the coin label only changes
 * on the next Host.Frame.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Jobs 3 and 5: the scene tiles of CanvasScript, and the purchases that refresh them.
public class TileTests : Play
{
	// Child 0 is skipped; children 1 to 3 are the tiles, each with three children.
	static CanvasScript Tiles()
	{
		return On<CanvasScript>("Tiles", panel =>
		{
			for (int i = 0; i < 4; i++)
			{
				Image tile = Scenes.Labelled<Image>("Tile" + i, panel.transform);
				for (int c = 0; c < 3; c++) Go("Part" + c).transform.parent = tile.transform;
			}
		});
	}

	static string[] Sprites(CanvasScript panel)
	{
		string[] names = new string[3];
		// Index i + 1 skips child 0, so the names line up with the three tiles in order.
		for (int i = 0; i < 3; i++) names[i] = panel.transform.GetChild(i + 1).GetComponent<Image>().sprite.name;
		return names;
	}

	[Fact]
	public void AFreshSaveShowsEveryTileLocked()
	{
		CanvasScript panel = Tiles();
		Host.Frame();
		Assert.Equal(new[] { "2_locked", "3_locked", "4_locked" }, Sprites(panel));
		// Child 2 of tile 1 is its third part, which a fresh save leaves shown.
		Assert.True(panel.transform.GetChild(1).GetChild(2).gameObject.activeSelf);
	}

	[Fact]
	public void Unlock2TakesTheCoinsAndShowsTheTileUnlocked()
	{
		PlayerPrefs.SetInt("TotalCoins", 60000);
		PlayerPrefs.SetInt("ExperirnceLevel", 7);
		CanvasScript panel = Tiles();
		CanvasButtons menu = On<CanvasButtons>("Canvas", c => c.pannel = panel.transform);
		Host.Frame();
		Assert.False(panel.gameObject.activeSelf);
		// With 60000 coins and level 7, the first frame hides the panel and that part of tile 1.
		Assert.False(panel.transform.GetChild(1).GetChild(2).gameObject.activeSelf);

		menu.Unlock2();
		Assert.Equal(new[] { "2_unlocked", "3_locked", "4_locked" }, Sprites(panel));
		// Unlock2 costs 50000, so 60000 - 50000 leaves 10000.
		Assert.Equal(10000, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(1, PlayerPrefs.GetInt("UnlockScene2"));
		Host.Frame();
		Assert.Equal("10000", menu.Text1.text);
	}

	[Fact]
	public void TooFewCoinsOrTooLittleExperienceUnlockNothing()
	{
		PlayerPrefs.SetInt("TotalCoins", 49999);
		PlayerPrefs.SetInt("ExperirnceLevel", 7);
		CanvasScript panel = Tiles();
		CanvasButtonsaqib menu = On<CanvasButtonsaqib>("Canvas", c => c.pannel = panel.transform);
		Host.Frame();
		// 49999 is one coin under that price, so Unlock2 changes nothing.
		menu.Unlock2();
		PlayerPrefs.SetInt("TotalCoins", 200000);
		// Coins are now ample, yet Unlock4 at level 7 is refused too, which leaves 200000
		// untouched.
		menu.Unlock4();
		Assert.Equal(new[] { "2_locked", "3_locked", "4_locked" }, Sprites(panel));
		Assert.Equal(200000, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(0, PlayerPrefs.GetInt("UnlockScene2"));
		Assert.Equal(0, PlayerPrefs.GetInt("UnlockScene4"));
	}
}
