/*
 * Runs the on-screen controls of a level with immediate-mode GUI: a horn button during play, a
 * pause screen with resume, home, retry and link buttons, and a game-over screen. Pause lives in
 * the static gamemanager.gamepaused, which Escape in Update toggles and the resume button in OnGUI
 * clears. Game over begins when GameOver sets the static showUI. After that, OnGUI adds the run's
 * coins to the saved TotalCoins once and calls C3.Instance.lose. A local notification is scheduled
 * when the app quits or is paused.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class GUIManagerScript : MonoBehaviour {
	public GUIStyle style;
	public GUIStyle scoreStyle;
	public GUIStyle coinStyle;
	public GUIStyle distanceStyle;
	public int bigCoins = 0;
	public int coins = 0;
	public int destroyVehicleTurbo = 0;
	public int CoverDistance = 0;
	public int destroyVehicleTrcuk = 0;
	public int CollectNOS = 0;
	public int destroyPoliceTruck = 0;
	public int collectTruck = 0;
	public int destroyPoliceTurbo;
	public int destroyVehiclesShield;
	public Texture turboOn;
	public Texture turboOff;
	public Texture backGround;
	public Texture pauseBackground;
	public Texture distanceBackTexture;
	public Texture goalBackTexture;
	public Texture AlsoDownload;
	public Texture ScoreBg;
	public GUIStyle homeBtn;
	public GUIStyle restartBtn;
	public GUIStyle resumeBtn;
	public GUIStyle Hunter;
	public GUIStyle Monster;
	public GUIStyle Archer;
	public GUIStyle Army;
	public Sprite coinTexture;


	public static bool showUI = false;
	public GUIStyle pauseBtnTex;	
	public GUIStyle HornTex;
	public static bool goalAchived = false;
	bool coinsNotBanked = true;
	public static bool onetime = false;
	public Text CoinText;
	public GameObject car;
	/// <summary>
	/// Assigned in Awake, so it refers to the most recently awakened GUIManagerScript; reading it
	/// before any Awake gives null.
	/// </summary>
	public static GUIManagerScript Instance;
	public AudioSource BusHorn;
	public int playaudio = 0;
	public AudioScript AS;
	void Awake () {
		Instance = this;		
	}
	/// <summary>
	/// Statics outlive scene reloads, so health, goalAchived, onetime, showUI and
	/// gamemanager.gamepaused are reset here on every load.
	/// </summary>
	void Start () {
		print ("gamePlay and hide banners");

		HealthBar.Health = 100;
		coinsNotBanked = true;
		goalAchived = false;
		onetime = true;
		showUI = false;
		gamemanager.gamepaused = false;
		AS.enabled = true;
	}
	void Update() {
		// Control screen sleep time
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		// Font sizes follow screen height every frame; at 1080 pixels high, 1080 * 0.035 = 37.8
		// truncates to 37, and the distance style gets 40.
		style.fontSize = (int) (Screen.height * 0.035f);
		scoreStyle.fontSize = (int) (Screen.height * 0.035f);
		coinStyle.fontSize = (int) (Screen.height * 0.035f);
		distanceStyle.fontSize = (int) (Screen.height * 0.0375f);

		// Pause game when user presses Escape
		if(Input.GetKeyDown(KeyCode.Escape) && !gamemanager.gamefailed){

			//for back button controll pannel
			
			if (!gamemanager.gamepaused) {
				
				AudioListener.volume = 0f;
				
				// Time.timeScale 0 stops time-scaled movement and WaitForSeconds, so the horn
				// coroutine also holds while paused.
				Time.timeScale = 0;
				
				AudioListener.volume = 0f;
				gamemanager.gamepaused = true;
				print ("escape");
			}
			else {
				
				// Resuming restores what the pause branch of OnGUI disables each frame: time, the
				// AS component and listener volume.
				Time.timeScale = 1; 
				AS.enabled = true;
				AudioListener.volume = 1f;
				gamemanager.gamepaused = false;
			}
		}

		// playaudio runs 0, 1, 2: the horn button sets 1 only from 0, this block plays once and
		// moves to 2, and waitfor returns it to 0 after 8.5 seconds, so presses during that time
		// are ignored.
		if (playaudio == 1) {
			playaudio=2;
			BusHorn.volume=0.5f;
			BusHorn.Play();
			Debug.Log("s");
			StartCoroutine( waitfor());
		
		}
		
		
	
	}
	
	IEnumerator waitfor(){
		yield return new WaitForSeconds(8.5f);
		playaudio = 0;
		
	}

	void OnGUI() {

		// GUI design for game.

		if(!gamemanager.gamefailed && !gamemanager.gamefinished && !gamemanager.gamepaused){

			// Left and top are scaled by screen width, like the size, so on a 1080 by 1920
			// portrait screen this square button sits 1080 pixels down.
			if (GUI.Button (new Rect (Screen.width * 0.711f, Screen.width * 1.000f, Screen.width * 0.1f, Screen.width * 0.1f), string.Empty, HornTex)) {
				if (playaudio == 0)
					playaudio = 1;	
			}

			Rect box1 = new Rect (Screen.width * 0.8f, Screen.height * 0.2f, Screen.width * 0.2f, Screen.width * 0.4f);
			GUI.BeginGroup (box1);

			//If the game is paused display resume and main menu buttons.

			GUI.EndGroup ();
		}

		if(gamemanager.gamepaused){
			// Runs on every GUI event while paused, so AS stays disabled until a resume path
			// enables it again.
			AS.enabled = false;
			GUI.DrawTexture(new Rect(Screen.width*0f,Screen.height*0f, Screen.width*1f,Screen.height*1f),pauseBackground);

			//new pause buttons

			//resume
			if (
				GUI.Button (
					new Rect (Screen.width * 0.38f, Screen.height * 0.31f, Screen.width * 0.23f, Screen.width * 0.16f),
					string.Empty, resumeBtn)) {

				Time.timeScale = 1;
				AS.enabled = true;
				AudioListener.volume = 1f;
				gamemanager.gamepaused = false;
			}
			//main menu
			if (GUI.Button (new Rect (Screen.width * 0.6f, Screen.height * 0.44f, Screen.width * 0.23f, Screen.width * 0.16f), string.Empty, homeBtn)) {
				// Time.timeScale is global and survives scene loads, so it is reset to 1 before
				// leaving; otherwise the menu would start frozen.
				Time.timeScale = 1;
				AudioListener.volume = 1f;
				SceneManager.LoadScene (0);

			}

			//retry

			if (
				GUI.Button (
					new Rect (Screen.width * 0.17f, Screen.height * 0.44f, Screen.width * 0.23f, Screen.width * 0.16f),
					string.Empty, restartBtn)) {
				
				Time.timeScale = 1; 
				AudioListener.volume = 1f;

				// Reloading by build index restarts the current level, and Start then resets the
				// static flags.
				SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
			}


			// more apps 
			if (GUI.Button (new Rect (Screen.width * 0.5f, Screen.height * 0.8f, Screen.width * 0.25f, Screen.width * 0.25f), string.Empty, Monster)) {
				
				Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.appone");
			}


			if (GUI.Button (new Rect (Screen.width * 0.2f, Screen.height * 0.8f, Screen.width * 0.25f, Screen.width * 0.25f), string.Empty, Hunter)) {
				
				Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.apptwo");
			}

		}
	

		if (showUI) {
	
			// coinsNotBanked limits the coin banking and the lose call to one time per game over,
			// although OnGUI keeps running. coinsInc is added to the saved TotalCoins.
			if (coinsNotBanked) {
				// Example: TotalCoins 120 and coinsInc 35 store 155.
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + powerUpsTrigger.coinsInc);


				print ("game is over");

				AudioListener.volume = 0f;

				C3.Instance.lose ();

				// Flipping to false ends banking for this scene; only a new load, through Start,
				// sets it true again.
				coinsNotBanked = !coinsNotBanked;
			} 


			coinStyle.fontSize = (int)(Screen.height * 0.045f);
			distanceStyle.fontSize = (int)(Screen.height * 0.045f);

			coinStyle.fontStyle = FontStyle.Normal;
			distanceStyle.fontStyle = FontStyle.Normal;
			AS.enabled = false;

			 
			// The && means the home button is only drawn, and clickable, when TwoWay equals 1.
			if(PlayerPrefs.GetInt("TwoWay")==1 && GUI.Button(new Rect(Screen.width*0.55f, Screen.height*0.4f, Screen.width*0.23f, Screen.width*0.16f), string.Empty, homeBtn)){
				AudioListener.volume = 1f;
				SceneManager.LoadScene(0);
			}
			if(GUI.Button(new Rect(Screen.width*0.22f, Screen.height*0.4f, Screen.width*0.23f, Screen.width*0.16f), string.Empty, restartBtn)){
				AudioListener.volume = 1f;
				SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
				// This still runs because LoadScene finishes later in the frame; Start resets the
				// same value after the reload.
				HealthBar.Health = 100;
			}
		
			// More Apps
			if(GUI.Button(new Rect(Screen.width*0.5f, Screen.height*0.8f, Screen.width*0.25f, Screen.width*0.25f), string.Empty, Archer)){
	 
				Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.appone");
			}

	
			if(GUI.Button(new Rect(Screen.width*0.2f, Screen.height*0.8f, Screen.width*0.25f, Screen.width*0.25f), string.Empty, Army)){
				
				Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.appthree");
			}


		}
	}


	// Notification Script;
	void OnApplicationQuit(){
		LocalNotification.SendNotification (1, 2 * 60 * 60, "Turbo Speed Rush", "Turbo Speed Rush waiting for ur responce. Challenge your freinds", new Color32 (0xff, 0x44, 0x44, 255), true, true, true, "", LocalNotification.NotificationExecuteMode.ExactAndAllowWhileIdle);
	}

	/// <summary>
	/// Unity passes true when the app goes to the background, so the notification is scheduled then
	/// and not on resume.
	/// </summary>
	void OnApplicationPause(bool paused){
		if (paused) {
			LocalNotification.SendNotification (1, 2 * 60 * 60, "Turbo Speed Rush", "Turbo Speed Rush waiting for ur responce. Challenge your freinds", new Color32 (0xff, 0x44, 0x44, 255), true, true, true, "", LocalNotification.NotificationExecuteMode.ExactAndAllowWhileIdle);
		}
	}
	/// <summary>
	/// Only sets the flag; OnGUI does the banking and drawing from then on.
	/// </summary>
	public void GameOver(){
		showUI = true;
		
	}
}
