/*
 * Runs one level. On load it starts the background music, counts the key-tagged objects and shows
 * the stored best time. Each frame, until the exit is reached or the game pauses, it refreshes the
 * key counter and the clock from the time since load. When every key is counted it shows the exit
 * door camera for five seconds. levelFinished freezes time, scores stars from the clock and the
 * scene name, then saves a new best and unlocks the next level in PlayerPrefs. Public static
 * fields such as totalKeys carry state that other scripts read, such as the exit door.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class LevelManager : MonoBehaviour {

	/// <summary>
	/// Counted in Start rather than Awake, so every Key's Awake has already given it the key tag by
	/// then.
	/// </summary>
	public static int totalKeys;
	public Transform exitPoint;
	/// <summary>
	/// Whole seconds since level load; it stops changing once reachedExitPoint or isPaused is set,
	/// which fixes the value that gets scored and saved.
	/// </summary>
	public static int timeTaken;
	public static bool reachedExitPoint;
	public static bool allKeysCollected;
	public static bool isPaused;
	public GameObject keyTextGO;
	public GameObject timeGO;
	private Text keyText;
	private Text timeText;
	private int starsEarned;
	public GameObject levelFinishedGUI;
	public List<GameObject> starsTaken;
	public Sprite filledStar;
	public GameObject pauseGUI;
	public GameObject pauseButton;
	public GameObject mapButton;
	public GameObject runButton;
	public GameObject jumpButton;
	public GameObject joystick;
	public GameObject timeGUI;
	public GameObject keyGUI;
	public GameObject bestTimeGUI;
	public GameObject newBestGUI;
	public Text timeTakenText;
	public Text bestTimeText;
	public GameObject mainCamera;
	public GameObject mapCamera;
	public GameObject exitDoorCamera;
	/// <summary>
	/// mints and seconds keep the last split shown on the clock, and the finish panel reuses them.
	/// </summary>
	private int mints;
	private int seconds;
	/// <summary>
	/// Read as an int from PlayerPrefs, where 0 means no record has been saved for this level.
	/// </summary>
	private float bestTime;
	/// <summary>
	/// Lets the door camera sequence start only once per level, even though the all-keys condition
	/// stays true on every later frame.
	/// </summary>
	private bool exitDoorCamEnabled;
	private AudioSource audioSource;
	public AudioClip backgroundSound;
	public AudioClip levelCompleteSound;




	// Use this for initialization
	void Awake(){
		// The key and time panels must each have a child named "Text" holding a Text component, or
		// these lookups fail before Start runs.
		exitPoint = GameObject.FindGameObjectWithTag (Tags.exitPoint).transform;
		keyTextGO = keyGUI.transform.FindChild ("Text").gameObject;
		timeGO = timeGUI.transform.FindChild ("Text").gameObject;
		keyText = keyTextGO.GetComponent<Text> ();
		timeText = timeGO.GetComponent<Text> ();
		audioSource = GetComponent<AudioSource> ();
		audioSource.clip = backgroundSound;
		audioSource.Play ();

	}
	void Start () {
		print ("manager");
		mainCamera.SetActive (true);
		mapCamera.SetActive (false);
		exitDoorCamera.SetActive (false);
		reachedExitPoint = false;
		allKeysCollected = false;
		exitDoorCamEnabled = true;
		isPaused = false;
		totalKeys = GameObject.FindGameObjectsWithTag (Tags.keyTag).Length;
		pauseGUI.SetActive (false);
		newBestGUI.SetActive (false);
		levelFinishedGUI.SetActive (false);
		print("LevelFinishedGUI is: "+ levelFinishedGUI.active);
		timeTaken = 0;
		// The key is the scene name plus "TimeTaken", for example "Level2TimeTaken". A stored 135
		// is shown as "Best: 2:15".
		bestTime = PlayerPrefs.GetInt (Application.loadedLevelName + "TimeTaken");
		if (bestTime == 0) {
			bestTimeText.text = "Best: _:_";
		} else {
			int _seconds = (int)bestTime % 60;
			int _mints = (int)bestTime / 60;
			bestTimeText.text = "Best: "+_mints+":"+_seconds;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	    
		// While paused or finished, the HUD text and timeTaken keep their last values.
		if (!reachedExitPoint && !isPaused) {
			keyText.text = PlayerScript.keysCollected + "/" + totalKeys;
			timeTaken = (int)Time.timeSinceLevelLoad;
			mints = timeTaken / 60;
			seconds = timeTaken % 60;
			timeText.text = "Time: " + mints + ":" + seconds;
			if (PlayerScript.keysCollected == totalKeys && exitDoorCamEnabled == true) {
				// A zero-delay Invoke runs the camera switch on a later frame, not inside this
				// Update.
				Invoke ("activeExitDoorCamera", 0f);
				exitDoorCamEnabled = false;
			}
		}

		// Escape is ignored once the finish panel is showing. It pauses or resumes by isPaused, the
		// state that the pause and resume buttons also keep.
		if(Input.GetKeyDown (KeyCode.Escape) && !levelFinishedGUI.active)
		{
			if(!isPaused)
			{
				print ("escap pause");
				pauseGame();
			}
			else
			{
				resumeGame();
			}
		}


	}
	
	/// <summary>
	/// Brings back the player view and cancels any door camera switch still pending.
	/// </summary>
	void activeMainCamera(){
		mainCamera.SetActive (true);
		exitDoorCamera.SetActive (false);
		CancelInvoke ("activeExitDoorCamera");

	}
	/// <summary>
	/// Shows the door for 5 seconds of scaled time, then activeMainCamera switches back.
	/// </summary>
	void activeExitDoorCamera(){
		
		exitDoorCamera.SetActive (true);
		mainCamera.SetActive (false);
		Invoke ("activeMainCamera", 5f);
	}

	/// <summary>
	/// Time.timeScale is global and outlives scene loads, so it is reset to 1 before leaving,
	/// because pause or finish may have set it to 0.
	/// </summary>
	public void mainMenu(){
		Time.timeScale = 1f;
		Application.LoadLevel (0);
	}

	public void restartLevel(){
		Time.timeScale = 1f;
		Application.LoadLevel (Application.loadedLevel);
	}

	/// <summary>
	/// Toggles isPaused and acts only when the result is paused; the Escape handler calls it only
	/// while unpaused.
	/// </summary>
	public void pauseGame(){
		print ("pause");
		isPaused = !isPaused;
		if (isPaused) {
			disableAllButtons ();
			showPauseGUI ();
			hideButtonsOnPause ();
			Time.timeScale = 0f;
	
			audioSource.Pause ();
		}
	}

	/// <summary>
	/// Mirrors pauseGame and also re-shows the HUD panels that disableAllButtons hid.
	/// </summary>
	public void resumeGame(){
		isPaused = !isPaused;
		if (!isPaused) {
			hidePauseGUI ();
			showButtonsOnResume ();
			Time.timeScale = 1f;
			audioSource.Play();
			bestTimeGUI.SetActive (true);
			timeGUI.SetActive (true);
			keyGUI.SetActive (true);
		}
	}

	void hideButtonsOnPause(){
		pauseButton.SetActive (false);
		mapButton.SetActive (false);
		runButton.SetActive (false);
		jumpButton.SetActive (false);
		joystick.SetActive (false);
	}

	void showButtonsOnResume(){
		pauseButton.SetActive (true);
		mapButton.SetActive (true);
		runButton.SetActive (true);
		jumpButton.SetActive (true);
		joystick.SetActive (true);
	}

	void showPauseGUI(){
		print ("showing pause gui");
		pauseGUI.SetActive (true);
	}

	void hidePauseGUI(){
		print ("hiding pause gui");
		pauseGUI.SetActive (false);
	}

	/// <summary>
	/// reachedExitPoint is set before scoring so Update stops changing timeTaken.
	/// CalculateStarsEarned must run before updatePlayerPrefsValues, which saves starsEarned.
	/// </summary>
	public void levelFinished(){
		print ("levle finished");
		Time.timeScale = 0f;
		audioSource.clip = levelCompleteSound;
		audioSource.loop = false;
		audioSource.Play ();
		reachedExitPoint = true;
		disableAllButtons ();
		levelFinishedGUI.SetActive (true);
		CalculateStarsEarned ();
		updatePlayerPrefsValues ();
		
	}

	/// <summary>
	/// Thresholds are in seconds per scene name. For example, Level1 in 50 seconds gives 2 stars
	/// (over 40, up to 120). Any other scene name leaves starsEarned unchanged.
	/// </summary>
	void CalculateStarsEarned(){

		if (Application.loadedLevelName == "Level3") {
			if (timeTaken <= 120) {
				print(" 3 stars earned");
				starsEarned = 3;
			} else if (timeTaken > 120 && timeTaken <= 240) {
				print(" 2 stars earned");
				starsEarned = 2;
			} else if (timeTaken > 240) {
				print(" 1 stars earned");
				starsEarned = 1;
			}
		} else if (Application.loadedLevelName == "Level1") {
			if (timeTaken <= 40) {
				print(" 3 stars earned");
				starsEarned = 3;
			} else if (timeTaken > 40 && timeTaken <= 120) {
				print(" 2 stars earned");
				starsEarned = 2;
			} else if (timeTaken > 120) {
				print(" 1 stars earned");
				starsEarned = 1;
			}
		} else if (Application.loadedLevelName == "Level2") {
			if (timeTaken <= 75) {
				print(" 3 stars earned");
				starsEarned = 3;
			} else if (timeTaken > 75 && timeTaken <= 180) {
				print(" 2 stars earned");
				starsEarned = 2;
			} else if (timeTaken > 180) {
				print(" 1 stars earned");
				starsEarned = 1;
			}
		} else if (Application.loadedLevelName == "Level4") {
			if (timeTaken <= 140) {
				print(" 3 stars earned");
				starsEarned = 3;
			} else if (timeTaken > 140 && timeTaken <= 200) {
				print(" 2 stars earned");
				starsEarned = 2;
			} else if (timeTaken > 200) {
				print(" 1 stars earned");
				starsEarned = 1;
			}
		} else if (Application.loadedLevelName == "Level5") {
			if (timeTaken <= 140) {
				print(" 3 stars earned");
				starsEarned = 3;
			} else if (timeTaken > 140 && timeTaken <= 200) {
				print(" 2 stars earned");
				starsEarned = 2;
			} else if (timeTaken > 200) {
				print(" 1 stars earned");
				starsEarned = 1;
			}
		}
		// Fills the first starsEarned entries in order, so starsTaken needs at least three items.
		for (int i = 0; i < starsEarned; i++) {
			starsTaken [i].GetComponentInChildren<Image> ().sprite = filledStar;
		}
		timeTakenText.text = "Time Taken: " + mints + ":" + seconds;
	}

	/// <summary>
	/// Uses build indices: the next index is loaded unless it passes levelCount - 2, and then index
	/// 1 is loaded. With 8 scenes, index 5 loads 6, and index 6 loads 1.
	/// </summary>
	public void nextLevel(){
		Time.timeScale = 1f;
		int currentLevel = Application.loadedLevel;
		if ((currentLevel + 1) <= (Application.levelCount - 2)) {
			Application.LoadLevel (currentLevel + 1);
		} else {
			Application.LoadLevel (1);
		}
		
	}
	/// <summary>
	/// Hides the HUD panels as well as the touch controls, unlike hideButtonsOnPause.
	/// </summary>
	void disableAllButtons(){
		pauseButton.SetActive (false);
		mapButton.SetActive (false);
		runButton.SetActive (false);
		jumpButton.SetActive (false);
		joystick.SetActive (false);
		timeGUI.SetActive (false);
		keyGUI.SetActive (false);
		bestTimeGUI.SetActive (false);
	}

	/// <summary>
	/// Saves only when there is no record (0) or the run is faster. Stars are stored with the time,
	/// so a slower run keeps the old star count. For example, a previous 90 and a run of 100 save
	/// nothing here.
	/// </summary>
	void updatePlayerPrefsValues(){
		int previousTimeTaken = PlayerPrefs.GetInt (Application.loadedLevelName + "TimeTaken");
		if(previousTimeTaken==0 || previousTimeTaken>timeTaken) {
			print ("player prefs updated with values: stars = "+starsEarned +" , time = "+timeTaken);
			newBestGUI.SetActive(true);
			PlayerPrefs.SetInt (Application.loadedLevelName + "Stars", starsEarned);
			PlayerPrefs.SetInt (Application.loadedLevelName + "TimeTaken", timeTaken);
		}
		// These flags are what LevelSelection reads to unlock buttons; they are set on every
		// finish, whatever the time.
		if (Application.loadedLevelName == "Level1") {
			PlayerPrefs.SetInt ("Level2Unlocked", 1);
		} else if (Application.loadedLevelName == "Level2") {
			PlayerPrefs.SetInt ("Level3Unlocked", 1);
		} else if (Application.loadedLevelName == "Level3") {
			PlayerPrefs.SetInt ("Level4Unlocked", 1);
		}else if (Application.loadedLevelName == "Level4") {
			PlayerPrefs.SetInt ("Level5Unlocked", 1);
		}
	
	}

	/// <summary>
	/// The map view is chosen by whether the main camera is active. mapButton is left visible so
	/// the player can switch back, and keyGUI is not touched.
	/// </summary>
	public void switchCamera(){
		if (mainCamera.active) {
			mainCamera.SetActive(false);
			mapCamera.SetActive(true);
			pauseButton.SetActive (false);
			runButton.SetActive (false);
			jumpButton.SetActive (false);
			joystick.SetActive (false);
			timeGUI.SetActive (false);
			bestTimeGUI.SetActive (false);

		} else {
			mainCamera.SetActive(true);
			mapCamera.SetActive(false);
			pauseButton.SetActive (true);
			runButton.SetActive (true);
			jumpButton.SetActive (true);
			joystick.SetActive (true);
			timeGUI.SetActive (true);
			bestTimeGUI.SetActive (true);
		}
	}
}
