/*
 * Loads the level scene, build index 2, with Host.StartScene and drives it through the Scenes
 * handles. Keys and the exit reach the player by SendMessage as OnControllerColliderHit and
 * OnTriggerEnter, and time moves only through Host.Seconds and Host.Frame, so the shown times
 * follow from the waits.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Job 12: the key-and-exit level, built by the example as Level1's scene holds it.
public class LevelTests : Play
{
	static void Hit(Key key)
	{
		Scenes.Player.SendMessage("OnControllerColliderHit", new ControllerColliderHit { collider = key.GetComponent<Collider>() });
	}

	static void Finish(float seconds)
	{
		Host.Seconds(seconds);
		Scenes.Player.SendMessage("OnTriggerEnter", Scenes.Exit.GetComponent<Collider>());
		Host.Frame();
	}

	static Text KeyText() { return Scenes.Manager.keyGUI.GetComponentInChildren<Text>(); }

	[Fact]
	public void TwoKeysAndTheExitSaveTheBestTimeAndUnlockTheNextLevel()
	{
		Host.StartScene(2);
		Host.Frame();
		Assert.Equal("0/2", KeyText().text);
		Assert.Equal("Best: _:_", Scenes.Manager.bestTimeText.text);

		// A key counts two seconds after it is hit: at 1.9 seconds the text still reads 0/2, at
		// 2.1 it reads 1/2 and the key is destroyed.
		Host.Seconds(3f);
		Hit(Scenes.Keys[0]);
		Host.Seconds(1.9f);
		Assert.Equal("0/2", KeyText().text);
		Host.Seconds(0.2f);
		Assert.Equal("1/2", KeyText().text);
		Assert.False(Scenes.Keys[0]);

		Hit(Scenes.Keys[1]);
		Host.Seconds(2.1f);
		Assert.Equal("2/2", KeyText().text);
		// The second key opens the door and switches to the exit door camera, which hands back to
		// the main camera within 5.1 seconds.
		Assert.True(Scenes.Door.GetComponent<Animation>().IsPlaying("DoorOpen"));
		Assert.True(Scenes.Manager.exitDoorCamera.activeSelf);
		Assert.False(Scenes.Manager.mainCamera.activeSelf);
		Host.Seconds(5.1f);
		Assert.True(Scenes.Manager.mainCamera.activeSelf);
		Assert.False(Scenes.Manager.exitDoorCamera.activeSelf);

		Scenes.Player.SendMessage("OnTriggerEnter", Scenes.Exit.GetComponent<Collider>());
		Host.Frame();
		Assert.True(Scenes.Manager.levelFinishedGUI.activeSelf);
		// 3 + 1.9 + 0.2 + 2.1 + 5.1 = 12.3 seconds gives 0:12, saved as 12.
		Assert.Equal("Time Taken: 0:12", Scenes.Manager.timeTakenText.text);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(12, PlayerPrefs.GetInt("Level1TimeTaken"));
		Assert.Equal(3, PlayerPrefs.GetInt("Level1Stars"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level2Unlocked"));
		Assert.All(Scenes.Manager.starsTaken, s => Assert.Same(Scenes.Manager.filledStar, s.GetComponent<Image>().sprite));
	}

	[Fact]
	public void StarsFollowTheTimeAndOnlyABetterTimeIsSaved()
	{
		// A stored best of 100 seconds shows as 1:40; the 130-second run earns one star and
		// overwrites neither the best time nor the two stars.
		PlayerPrefs.SetInt("Level1TimeTaken", 100);
		PlayerPrefs.SetInt("Level1Stars", 2);
		Host.StartScene(2);
		Finish(130f);
		Assert.Equal("Best: 1:40", Scenes.Manager.bestTimeText.text);
		Assert.Single(Scenes.Manager.starsTaken, s => s.GetComponent<Image>().sprite == Scenes.Manager.filledStar);
		Assert.False(Scenes.Manager.newBestGUI.activeSelf);
		Assert.Equal(100, PlayerPrefs.GetInt("Level1TimeTaken"));
		Assert.Equal(2, PlayerPrefs.GetInt("Level1Stars"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level2Unlocked"));

		// After a restart, a 50-second run is a new best: the time is saved, yet the stored star
		// count stays 2.
		Scenes.Manager.restartLevel();
		Host.Frame();
		Finish(50f);
		Assert.True(Scenes.Manager.newBestGUI.activeSelf);
		Assert.Equal(50, PlayerPrefs.GetInt("Level1TimeTaken"));
		Assert.Equal(2, PlayerPrefs.GetInt("Level1Stars"));
	}

	[Fact]
	public void EscapePausesAndResumesUntilTheLevelIsFinished()
	{
		Host.StartScene(2);
		Host.Frame();
		Host.Press(KeyCode.Escape);
		Host.Frame();
		Assert.True(Scenes.Manager.pauseGUI.activeSelf);
		Assert.False(Scenes.Manager.joystick.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		Host.Press(KeyCode.Escape);
		Host.Frame();
		Assert.False(Scenes.Manager.pauseGUI.activeSelf);
		Assert.True(Scenes.Manager.joystick.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		// Pausing with Escape and resuming with the button leaves Escape in step: the next press
		// pauses again.
		Host.Press(KeyCode.Escape);
		Host.Frame();
		Scenes.Manager.resumeGame();
		Host.Press(KeyCode.Escape);
		Host.Frame();
		Assert.True(Scenes.Manager.pauseGUI.activeSelf);
		Scenes.Manager.resumeGame();

		// Once the level is finished, Escape no longer opens the pause menu.
		Scenes.Manager.levelFinished();
		Host.Press(KeyCode.Escape);
		Host.Frame();
		Assert.False(Scenes.Manager.pauseGUI.activeSelf);
	}

	[Fact]
	public void TheButtonsSwitchToTheMapAndLoadTheLevels()
	{
		Host.StartScene(2);
		Host.Frame();
		Scenes.Manager.switchCamera();
		Assert.True(Scenes.Manager.mapCamera.activeSelf);
		Assert.False(Scenes.Manager.mainCamera.activeSelf);
		Assert.False(Scenes.Manager.timeGUI.activeSelf);
		Assert.True(Scenes.Manager.keyGUI.activeSelf);
		Scenes.Manager.switchCamera();
		Assert.True(Scenes.Manager.mainCamera.activeSelf);
		Assert.True(Scenes.Manager.timeGUI.activeSelf);

		// nextLevel from Level1 loads Level2, restartLevel reloads the scene now loaded, and
		// mainMenu loads scene 0.
		Scenes.Manager.nextLevel();
		Host.Frame();
		Assert.Equal("Level2", Application.loadedLevelName);
		Scenes.Manager.restartLevel();
		Host.Frame();
		Assert.Equal("Level2", Application.loadedLevelName);
		Scenes.Manager.mainMenu();
		Host.Frame();
		Assert.Equal(0, Application.loadedLevel);
	}
}
