// The host's part, on the engine stand-in (stubs/UnityEngine) with the game's own scripts: what the
// Unity player and the scene files would do. It sets the scene list, builds each scene that the
// game loads, and plays the main menu, the level select, Level1 with its two keys and exit, and the
// way back, printing what each step shows.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main()
	{
		// Install must come before StartScene: Engine.LoadScene builds objects only through
		// Host.BuildScene, so without it scene 0 would open empty.
		Scenes.Install();
		// StartScene loads at once, outside any frame, so the menu's objects exist but none of its
		// scripts has had Start yet; the Frame after gives them Start and then their first Update.
		Host.StartScene(0);
		Host.Frame();
		Show("Main menu: music playing " + Scenes.Menu.GetComponent<AudioSource>().isPlaying);

		Scenes.Menu.Play();
		// Two frames here and after each scene change below: a scene asked for during a frame is
		// loaded only at the end of Engine.Frame, and the new scene's scripts get Start in the
		// frame after that.
		Host.Frame();
		Host.Frame();
		Show("Level select (scene " + Application.loadedLevel + "): " + Scenes.LevelSelectView());

		Scenes.Select.startLevel1();
		Host.Frame();
		Host.Frame();
		// loadedLevelName is the build list's entry that Engine.LoadScene set, so this prints
		// Level1 once index 2 has loaded.
		Show(Application.loadedLevelName + ": " + Scenes.HudView());

		// Seconds rounds up to whole frames of 1/64 s, so 3 s is 192 frames.
		Host.Seconds(3f);
		foreach (Key key in Scenes.Keys)
		{
			// Each key is hit as a character controller would report it: SendMessage calls
			// OnControllerColliderHit on every MonoBehaviour of the player, and logs an error if
			// none has it.
			Scenes.Player.SendMessage("OnControllerColliderHit", new ControllerColliderHit { collider = key.GetComponent<Collider>() });
			// 2.1 s is 134.4 frames, rounded up to 135, about 2.109 s of game time at timeScale 1.
			Host.Seconds(2.1f);
			Show("The player hit a key: " + Scenes.HudView());
		}
		Show("The door opens: " + Scenes.Door.GetComponent<Animation>().IsPlaying("DoorOpen") + ", door camera on " + Scenes.Manager.exitDoorCamera.activeSelf);
		// 5.1 s runs 327 frames (326.4 rounded up).
		Host.Seconds(5.1f);
		Show("Back to the main camera: " + Scenes.Manager.mainCamera.activeSelf);

		// The exit's BoxCollider, added in BuildLevel, is what GetComponent<Collider> finds here.
		Scenes.Player.SendMessage("OnTriggerEnter", Scenes.Exit.GetComponent<Collider>());
		Host.Frame();
		Show("Finish panel shown " + Scenes.Manager.levelFinishedGUI.activeSelf + ": " + Scenes.Manager.timeTakenText.text
			+ ", stars " + PlayerPrefs.GetInt("Level1Stars") + ", best time saved " + PlayerPrefs.GetInt("Level1TimeTaken")
			+ " s, new best shown " + Scenes.Manager.newBestGUI.activeSelf + ", Level2 unlocked " + PlayerPrefs.GetInt("Level2Unlocked"));

		// If mainMenu asks for a scene, it loads at the end of the next Frame, so one frame is
		// enough before loadedLevel is read.
		Scenes.Manager.mainMenu();
		Host.Frame();
		Show("Main menu again (scene " + Application.loadedLevel + ")");
		Scenes.Menu.Play();
		Host.Frame();
		Host.Frame();
		Show("Level select: " + Scenes.LevelSelectView());
	}

	static void Show(string step) { Console.WriteLine("> " + step); }
}

/// <summary>
/// Builds each scene as its scene file holds it: objects built inactive, their fields set, then
/// activated. The newest scene's objects stay in the fields below.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Each field holds the newest scene's objects; a load replaces only the fields its Build
	/// method sets, so the others keep objects that the load has destroyed.
	/// </summary>
	public static MainMenu Menu;
	public static LevelSelection Select;
	public static LevelsButtons[] LevelButtons;
	public static LevelManager Manager;
	public static GameObject Player, Exit, Door;
	public static Key[] Keys;

	public static void Install()
	{
		// Clearing first lets Install be called again with the same build indexes: MainMenu is 0,
		// LevelSelect 1, Level1 2.
		Host.Scenes.Clear();
		Host.Scenes.AddRange(new[] { "MainMenu", "LevelSelect", "Level1", "Level2", "Level3", "Level4", "Level5" });
		Host.BuildScene = Build;
	}

	/// <summary>
	/// Engine.LoadScene calls this after the old scene's root objects are destroyed and
	/// loadedLevelName is set, so the name test below already sees the new scene; every index from
	/// 2 up names a Level scene and gets the same layout from BuildLevel.
	/// </summary>
	static void Build(int index)
	{
		if (index == 0) BuildMainMenu();
		else if (index == 1) BuildLevelSelect();
		else if (Application.loadedLevelName.StartsWith("Level")) BuildLevel();
	}

	static void BuildMainMenu()
	{
		Menu = Inactive("MainMenu").AddComponent<MainMenu>();
		// The music's source sits on the menu object itself, which is where Main reads isPlaying
		// from.
		Menu.gameObject.AddComponent<AudioSource>().clip = new AudioClip("MenuMusic", 90f);
		Menu.soundONButton = new GameObject("SoundOn");
		Menu.soundOFFButton = new GameObject("SoundOff");
		Menu.exitPromptGUI = new GameObject("ExitPrompt");
		Menu.share = new GameObject("Share");
		Menu.more = new GameObject("More");
		Menu.play = new GameObject("Play");
		Menu.gameObject.SetActive(true);
	}

	static void BuildLevelSelect()
	{
		Select = Inactive("LevelSelection").AddComponent<LevelSelection>();
		// Only the buttons' GameObjects are handed over; LevelSelectView reads the Image on
		// level2Button back to see which sprite was set.
		Select.level2Button = Labelled<Image>("Level2Button").gameObject;
		Select.level3Button = Labelled<Image>("Level3Button").gameObject;
		Select.level4Button = Labelled<Image>("Level4Button").gameObject;
		Select.level5Button = Labelled<Image>("Level5Button").gameObject;
		Select.level2Locked = Art("2_locked");
		Select.level2Unlocked = Art("2_unlocked");
		Select.level3Locked = Art("3_locked");
		Select.level3Unlocked = Art("3_unlocked");
		Select.level4Locked = Art("4_locked");
		Select.level4Unlocked = Art("4_unlocked");
		Select.level5Locked = Art("5_locked");
		Select.level5Unlocked = Art("5_unlocked");
		Select.LoadingPanel = new GameObject("LoadingPanel");
		Select.level = new GameObject("Levels");
		// Only Level1 and Level2 get star and time buttons, and LevelSelectView reports just these
		// two.
		LevelButtons = new[] { LevelButton("Level1"), LevelButton("Level2") };
		Select.gameObject.SetActive(true);
		foreach (LevelsButtons b in LevelButtons) b.gameObject.SetActive(true);
	}

	// The object's name picks the saved keys it reads.
	static LevelsButtons LevelButton(string name)
	{
		LevelsButtons button = Inactive(name).AddComponent<LevelsButtons>();
		// Three star children per button, each with an Image; LevelSelectView counts those that
		// show filledStar.
		for (int i = 0; i < 3; i++) button.starsTaken.Add(Labelled<Image>("Star" + i, button.transform).gameObject);
		button.bestTimeText = Labelled<Text>("BestTime", button.transform);
		button.filledStar = Art("FilledStar");
		return button;
	}

	static void BuildLevel()
	{
		// The exit and its collider carry no script and are built active; Main sends this collider
		// to the player's OnTriggerEnter.
		Exit = new GameObject("ExitPoint") { tag = Tags.exitPoint };
		Exit.AddComponent<BoxCollider>();
		// Two keys, at (10,0,0) and (0,0,20); Main hits them in this order.
		Keys = new[] { BuildKey(new Vector3(10, 0, 0)), BuildKey(new Vector3(0, 0, 20)) };
		Door = Inactive("ExitDoor");
		Door.AddComponent<Animation>();
		Door.AddComponent<ExitDoor>().doorOpen = new AnimationClip { name = "DoorOpen" };
		Player = Inactive("Player");
		Player.tag = Tags.playerTag;
		Player.AddComponent<PlayerScript>();

		Manager = Inactive("LevelManager").AddComponent<LevelManager>();
		Manager.tag = Tags.levelManager;
		Manager.gameObject.AddComponent<AudioSource>();
		Manager.backgroundSound = new AudioClip("Background", 60f);
		Manager.levelCompleteSound = new AudioClip("LevelComplete", 3f);
		Manager.keyGUI = new GameObject("KeyGUI");
		Manager.timeGUI = new GameObject("TimeGUI");
		// Each of these two panels gets a child named Text, which HudView finds with
		// GetComponentInChildren.
		Labelled<Text>("Text", Manager.keyGUI.transform);
		Labelled<Text>("Text", Manager.timeGUI.transform);
		Manager.bestTimeGUI = new GameObject("BestTimeGUI");
		Manager.bestTimeText = Labelled<Text>("BestTime", Manager.bestTimeGUI.transform);
		Manager.levelFinishedGUI = new GameObject("LevelFinishedGUI");
		// Three star images under the finish panel, the same layout as a level button's.
		for (int i = 0; i < 3; i++) Manager.starsTaken.Add(Labelled<Image>("Star" + i, Manager.levelFinishedGUI.transform).gameObject);
		Manager.timeTakenText = Labelled<Text>("TimeTaken", Manager.levelFinishedGUI.transform);
		Manager.filledStar = Art("FilledStar");
		Manager.newBestGUI = new GameObject("NewBest");
		Manager.pauseGUI = new GameObject("PauseGUI");
		Manager.pauseButton = new GameObject("PauseButton");
		Manager.mapButton = new GameObject("MapButton");
		Manager.runButton = new GameObject("RunButton");
		Manager.jumpButton = new GameObject("JumpButton");
		Manager.joystick = new GameObject("Joystick");
		Manager.mainCamera = new GameObject("Main Camera");
		Manager.mapCamera = new GameObject("MapCamera");
		Manager.exitDoorCamera = new GameObject("ExitDoorCamera");
		Manager.mainCamera.AddComponent<Camera>();
		Manager.mapCamera.AddComponent<Camera>();
		Manager.exitDoorCamera.AddComponent<Camera>();

		// Activation order: the keys, then the door, the player and last the manager, each only
		// after every field above is set.
		foreach (Key key in Keys) key.gameObject.SetActive(true);
		foreach (GameObject go in new[] { Door, Player, Manager.gameObject }) go.SetActive(true);
	}

	static Key BuildKey(Vector3 position)
	{
		Key key = Inactive("Key").AddComponent<Key>();
		key.transform.position = position;
		key.gameObject.AddComponent<AudioSource>();
		key.gameObject.AddComponent<BoxCollider>();
		new GameObject("GoldenKey").transform.parent = key.transform;
		new GameObject("ShinyItemFX").transform.parent = key.transform;
		key.keyFound = new GameObject("KeyFound").AddComponent<ParticleSystem>();
		key.keyFound.transform.parent = key.transform;
		key.keyCollectionClip = new AudioClip("KeyCollected", 1f);
		return key;
	}

	public static string LevelSelectView()
	{
		// The sprite's name is one of the Art names, such as 2_locked or 2_unlocked.
		string view = "Level2 " + Select.level2Button.GetComponent<Image>().sprite.name;
		foreach (LevelsButtons b in LevelButtons)
		{
			int stars = 0;
			// A star counts when its Image holds the filledStar sprite itself; two of three such
			// stars give "2 stars".
			foreach (GameObject star in b.starsTaken) stars += star.GetComponent<Image>().sprite == b.filledStar ? 1 : 0;
			view += ", " + b.name + " " + stars + " stars, " + b.bestTimeText.text;
		}
		return view;
	}

	public static string HudView()
	{
		// Each panel's text comes from its Text child, and the best time from the bestTimeText set
		// in BuildLevel.
		return "keys " + Manager.keyGUI.GetComponentInChildren<Text>().text + ", " + Manager.timeGUI.GetComponentInChildren<Text>().text
			+ ", " + Manager.bestTimeText.text;
	}

	/// <summary>
	/// Engine.Wake sends Awake and OnEnable only once an object is active in the hierarchy, so
	/// building inactive lets each Build method fill a script's fields before those run.
	/// </summary>
	public static GameObject Inactive(string name)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		return go;
	}

	/// <summary>
	/// With no parent the object is a root, which Engine.LoadScene destroys on the next load unless
	/// it is kept; with a parent it goes when its parent does.
	/// </summary>
	public static T Labelled<T>(string name, Transform parent = null) where T : Component
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		return go.AddComponent<T>();
	}

	public static Sprite Art(string name) { return new Sprite { name = name }; }
}
