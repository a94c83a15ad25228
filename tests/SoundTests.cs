/*
 * Checks the menu and music scripts through their button methods, key presses, clicks and timed
 * frames. It reads playback from AudioSource state and also checks panel visibility, saved sound
 * settings and the loaded scene. Menu builds a menu whose sound button is a child image found by
 * name, and SoundSprite reads that button's sprite. The timed tests count from the first frame, so
 * each Seconds call adds to the time already passed.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Jobs 6, 7 and 22 to 24: the simple menus and the music players.
public class SoundTests : Play
{
	static AudioClip[] Clips(int count)
	{
		AudioClip[] clips = new AudioClip[count];
		// Distinct clips let Assert.Same tell the tracks apart.
		for (int i = 0; i < count; i++) clips[i] = new AudioClip("Track" + i, 1f);
		return clips;
	}

	[Fact]
	public void TheSimpleMainMenu()
	{
		Host.StartScene(0);
		MainMenu menu = Scenes.Menu;
		AudioSource music = menu.GetComponent<AudioSource>();
		// The menu music is already playing once the scene starts, before any frame.
		Assert.True(music.isPlaying);
		Host.Frame();
		Assert.False(menu.exitPromptGUI.activeSelf);
		Assert.False(menu.soundOFFButton.activeSelf);
		menu.turnOFFAudio();
		Assert.False(music.isPlaying);
		Assert.True(menu.soundOFFButton.activeSelf);
		menu.turnONAudio();
		Assert.True(music.isPlaying);
		Assert.True(menu.soundONButton.activeSelf);

		menu.Share();
		Assert.True(menu.exitPromptGUI.activeSelf);
		Assert.False(menu.play.activeSelf);
		menu.No();
		Assert.False(menu.exitPromptGUI.activeSelf);
		Assert.True(menu.play.activeSelf);
		// Escape opens the same exit prompt as Share and also hides the sound button; a second
		// Escape closes it.
		Host.Press(KeyCode.Escape);
		Host.Frame();
		Assert.True(menu.exitPromptGUI.activeSelf);
		Assert.False(menu.soundONButton.activeSelf);
		Host.Press(KeyCode.Escape);
		Host.Frame();
		Assert.False(menu.exitPromptGUI.activeSelf);
		Assert.True(menu.share.activeSelf);

		menu.MoreGames();
		Assert.Equal("https://developer.example/more-games", Assert.Single(Host.OpenedURLs));
		menu.Yes();
		Assert.True(Host.HasQuit);
		menu.Play();
		Host.Frame();
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("banner"));
	}

	static MenuFuncions Menu()
	{
		return On<MenuFuncions>("Menu", m =>
		{
			m.menuButtons = Go("MenuButtons");
			// SoundSprite finds this child by the name soundOnButton.
			Scenes.Labelled<Image>("soundOnButton", m.menuButtons.transform);
			m.SoundOn = Scenes.Art("SoundOn");
			m.SoundOff = Scenes.Art("SoundOff");
		});
	}

	static string SoundSprite(MenuFuncions menu)
	{
		return menu.menuButtons.transform.FindChild("soundOnButton").GetComponent<Image>().sprite.name;
	}

	[Fact]
	public void TheSoundSettingIsAppliedAndFlipped()
	{
		PlayerPrefs.SetInt("SOUND", 0);
		MenuFuncions menu = Menu();
		// A saved SOUND of 0 pauses the listener as soon as the menu is activated.
		Assert.True(AudioListener.pause);
		Assert.Equal("SoundOff", SoundSprite(menu));
		menu.SoundBtn();
		Assert.False(AudioListener.pause);
		Assert.Equal(1, PlayerPrefs.GetInt("SOUND"));
		Assert.Equal("SoundOn", SoundSprite(menu));
		menu.SoundBtn();
		Assert.True(AudioListener.pause);
		AudioListener.pause = false;
		// Resuming the app reapplies the saved setting, which is now 0, so the listener is paused
		// again.
		Host.ApplicationPause(false);
		Assert.True(AudioListener.pause);
	}

	[Fact]
	public void TheMenuWithHelpAndAQuitDialog()
	{
		Time.timeScale = 0f;
		MenuFuncions menu = Menu();
		Host.Frame();
		// The first frame puts timeScale back to 1.
		Assert.Equal(1f, Time.timeScale);
		menu.HelpBtn();
		Assert.True(menu.helpPanel.activeSelf);
		Assert.False(menu.menuButtons.activeSelf);
		Host.Click(10, 10);
		Host.Frame();
		Assert.False(menu.helpPanel.activeSelf);
		Assert.True(menu.menuButtons.activeSelf);
		menu.HelpBtn();
		menu.HelpNoBtn();
		Assert.False(menu.helpPanel.activeSelf);

		menu.ExitBtn();
		Assert.True(menu.quitDialog.activeSelf);
		Assert.False(menu.menuButtons.activeSelf);
		menu.NoBtn();
		Assert.False(menu.quitDialog.activeSelf);
		Assert.True(menu.menuButtons.activeSelf);
		menu.YesBtn();
		Assert.True(Host.HasQuit);
		menu.loadingBG.SetActive(false);
		menu.PlayBtn();
		Assert.True(menu.loadingBG.activeSelf);
		Host.Frame();
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void ThePlaylistPlaysInTurnAndTheButtonsSwitchTheSound()
	{
		GameObject mainCamera = Go("Main Camera");
		AudioSource cameraMusic = mainCamera.AddComponent<AudioSource>();
		AudioListener listener = mainCamera.AddComponent<AudioListener>();
		AudioClip[] clips = Clips(13);
		SoundONOFF player = On<SoundONOFF>("Music", s => s.clip = clips);
		AudioSource source = player.GetComponent<AudioSource>();
		Host.Frame();
		Assert.False(cameraMusic.enabled);
		Assert.Same(clips[0], source.lastOneShot);
		player.Previous();
		Host.Seconds(1.1f);
		Assert.Same(clips[1], source.lastOneShot);
		player.Next();
		Host.Frame();
		Assert.Same(clips[2], source.lastOneShot);
		Host.Seconds(0.5f);
		player.Previous();
		Host.Frame();
		Assert.Same(clips[1], source.lastOneShot);
		Host.Seconds(0.75f);
		// This is 1.25 s after Next, longer than the 1.1 s that moved the list on before, so
		// Previous restarts that wait.
		Assert.Same(clips[1], source.lastOneShot);

		player.OffSound();
		Assert.Equal(1, PlayerPrefs.GetInt("soundOff"));
		Assert.False(listener.enabled);
		Assert.True(player.SoundON.activeSelf);
		Assert.False(player.SoundOff.activeSelf);
		player.OnSound();
		Assert.Equal(0, PlayerPrefs.GetInt("soundOff"));
		Assert.True(listener.enabled);
		Assert.True(player.SoundOff.activeSelf);
	}

	[Fact]
	public void TheSongsPlayInTurnAndTheOnScreenButtonsSwitchThem()
	{
		Screen.width = 720;
		Screen.height = 1280;
		AudioClip[] songs = Clips(3);
		AudioScript player = On<AudioScript>("Music", a => a.songs = songs);
		AudioSource current = player.GetComponent<AudioSource>();
		Host.Frame();
		// The first frame already moves to songs[1], each later second advances one song, and the
		// last song wraps to 0.
		Assert.Same(songs[1], current.clip);
		Host.Seconds(1.1f);
		Assert.Same(songs[2], current.clip);
		Host.Seconds(1f);
		Assert.Same(songs[0], current.clip);

		Host.Click(640, 660);
		Host.Frames(2);
		Assert.Same(songs[1], current.clip);
		Host.Click(540, 660);
		Host.Frames(2);
		Assert.Same(songs[0], current.clip);
		Host.Click(540, 660);
		Host.Frames(2);
		// Previous at songs[0] stays there rather than wrapping.
		Assert.Same(songs[0], current.clip);
	}

	[Fact]
	public void AFunnySoundEvery20Seconds()
	{
		AudioClip[] clips = Clips(4);
		FunnySOunds sounds = On<FunnySOunds>("Funny", f => f.funny = clips);
		Host.Frame();
		Host.Seconds(19.9f);
		Assert.Null(sounds.GetComponent<AudioSource>().lastOneShot);
		Host.Seconds(0.2f);
		// The first sound comes just past 20 s and uses clips[1]; the one 20 s later uses
		// clips[2].
		Assert.Same(clips[1], sounds.GetComponent<AudioSource>().lastOneShot);
		Host.Seconds(20f);
		Assert.Same(clips[2], sounds.GetComponent<AudioSource>().lastOneShot);
	}
}
