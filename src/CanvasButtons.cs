/*
 * Drives the main menu: Start hides the sub-panels and loads saved progress and sound settings,
 * then Update and OnGUI redraw the coin total and the immediate-mode menu buttons every frame.
 * Public handlers wired to UI buttons switch panels, write mode flags to PlayerPrefs and load
 * scenes by build index. The private layer field is state shared across these methods: OnGUI draws
 * the play, help, exit and sound buttons only while it is mainLayer, so handlers that open a panel
 * move it away and back handlers reset it. Purchases read and spend PlayerPrefs balances in place,
 * and quitting or pausing the app schedules a local notification.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CanvasButtons : MonoBehaviour
{

	/// <summary>
	/// Selects which controls OnGUI handles; only mainLayer and SceneLayer have cases there, so
	/// while layer is CarLayer or help, OnGUI draws nothing.
	/// </summary>
	private enum mainMenuLayer {
		mainLayer = 0,
		SceneLayer = 1,
		CarLayer = 2,
		help=3,
	};

	public Transform pannel;
	public Transform scrollViewMaps;
	public Transform ShowRoomCamera;
	public Transform BusShowRoom;
    public Transform englishpanel;
	public Texture coin;
	public Texture daimond;

	public GUIStyle coinStyle;
	public GUIStyle daimondStyle;
	public GUIStyle XpStyle;
	public GUIStyle playBtn;
	public GUIStyle moreBtn;
	public GUIStyle shareBtn;
	public GUIStyle soundBtn;
	public GUIStyle XPtextStyle;
	public GUIStyle songs;
	public Texture stageEmpty;
	public Texture stageFull;

	mainMenuLayer layer;
	/// <summary>
	/// Count of stages, 0 to 10, flagged as done for the current experience level; set once in
	/// Start.
	/// </summary>
	int xpstage;
	int xp;
	public AudioSource ClickSound;
	public Image MenuBg;
	public Image CarSelectionBg;
	public Image simpleBg;

	public GameObject ExitPanel;
	public GameObject HelpPanel;

	public GameObject SongsPanel;
	public GameObject PakSongs;

    public GameObject MainPanel;

	public Text Text1;

	bool check;


    // Use this for initialization
    void Start () {
        MainPanel.SetActive(true);
        pannel.active = false;
        englishpanel.active = false;
        simpleBg.enabled = false; 
		scrollViewMaps.active = false;
		BusShowRoom.active = false;
		ExitPanel.SetActive(false);
		HelpPanel.SetActive (false);
		SongsPanel.SetActive (false);
		PakSongs.SetActive (false);
		print ("Main");
		xpstage = 0;
		// GetInt returns 0 for a missing key, so a fresh install starts at level 0.
		xp = PlayerPrefs.GetInt ("ExperirnceLevel");
		for (int i = 0; i < 10; i++) {
			// Keys join the level and the stage index, e.g. xp 3 checks 3stage0 through 3stage9;
			// only a stored value of exactly 1 counts.
			if (PlayerPrefs.GetInt (xp+"stage" + i) == 1) {
				xpstage++;
			}
		}

		layer = mainMenuLayer.mainLayer;
		ShowRoomCamera.active = false;

		// Font size scales with screen width, e.g. 1280 px wide gives (int)64.0 = 64.
		XpStyle.fontSize = (int)(Screen.width * 0.05f);
		XPtextStyle.fontSize = (int)(Screen.width * 0.05f);

		// soundOff 0, which is also the default when unset, means sound on; the button texture and
		// global volume are set to match so the OnGUI toggle starts from the saved state.
		if (PlayerPrefs.GetInt ("soundOff") == 0) {
			soundBtn.normal.background = Resources.Load ("Sound_on") as Texture2D;
			AudioListener.volume = 1;

		} else {
			soundBtn.normal.background = Resources.Load ("Sound_off") as Texture2D;
			AudioListener.volume = 0;

		}
        
    }
	void Update()
	{
	   	// Refreshed every frame so coins spent by the unlock handlers show at once.
	   	Text1.text = PlayerPrefs.GetInt("TotalCoins").ToString();
		// Escape opens the exit prompt from any screen and sets layer to help so OnGUI stops
		// drawing the main buttons over it.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			ExitPanel.SetActive (true);
			HelpPanel.SetActive (false);
			layer=mainMenuLayer.help;
			ClickSound.Play ();
		}
		
		
	}
	public void ShowRoomNext()
	{
		ClickSound.Play ();
		BusShowRoom.active = false;
		scrollViewMaps.active = true;
		print ("map");
	}
	/// <summary>
	/// Closes the exit prompt and returns to mainLayer, after which OnGUI draws the main buttons
	/// and enables MenuBg again.
	/// </summary>
	public void ExitNo()
	{
		layer = mainMenuLayer.mainLayer;
		MenuBg.enabled = true;
		scrollViewMaps.active = false;
		BusShowRoom.active = false;
		ExitPanel.SetActive (false);
		layer = mainMenuLayer.mainLayer;
		ShowRoomCamera.active = true;
		ClickSound.Play ();
		print ("level Back");	
		
	}
	public void HelpNo()
	{
		layer = mainMenuLayer.mainLayer;
		MenuBg.enabled = true;
		scrollViewMaps.active = false;
		BusShowRoom.active = false;
		HelpPanel.SetActive (false);
		layer = mainMenuLayer.mainLayer;
		ShowRoomCamera.active = true;
		ClickSound.Play ();
		print ("level Back");	
		
	}
	public void SongsBack()
	{
		// GameObject.Find only returns active objects, so PakSongs and Main Camera must be active
		// and present when this runs.
		GameObject.Find ("PakSongs").SetActive (false);
		GameObject.Find ("Main Camera").GetComponent<AudioSource> ().enabled = true;
		layer = mainMenuLayer.mainLayer;
		MenuBg.enabled = true;
		scrollViewMaps.active = false;
		BusShowRoom.active = false;
		HelpPanel.SetActive (false);
		SongsPanel.SetActive (false);
		layer = mainMenuLayer.mainLayer;
		ClickSound.Play ();
		print ("level Back");	
		
	}
	public void ExitYes()
	{
		Application.Quit ();
		print ("ExitExit");	
	}
	/// <summary>
	/// Each playScene handler stores a lane count (2, 1 or 0) and hides the map list; none of them
	/// loads a scene.
	/// </summary>
	public void playScene1()
	{

		ClickSound.Play ();
		PlayerPrefs.SetInt("NoOfLanes",2);
		scrollViewMaps.active=false;
		print ("next play for select the scene");



	}
	public void playScene2()
	{
		PlayerPrefs.SetInt("NoOfLanes",1);
		scrollViewMaps.active=false;
		
	}
	public void playScene3()
	{
		PlayerPrefs.SetInt("NoOfLanes",0);
		scrollViewMaps.active=false;
		
	}
	/// <summary>
	/// Flags are saved before LoadLevel so they are already stored when build index 1 starts.
	/// </summary>
	public void OneWay()
	{
		ClickSound.Play ();
		PlayerPrefs.SetInt ("TwoWay", 0);
		PlayerPrefs.SetInt("TimeBeat",0);
		Application.LoadLevel(1);    
    	print ("OneWay");
	}
	public void TwoWay()
	{
		ClickSound.Play ();
		PlayerPrefs.SetInt ("TwoWay", 1);
		PlayerPrefs.SetInt("TimeBeat",0);
		Application.LoadLevel(1);    
    	print ("TwoWay");
	}
	
		/// <summary>
		/// The region handlers all set TwoWay 1 and TimeBeat 0 and differ only in the build index
		/// loaded: 2 for Azadi and Sindh, 3 for KPK, 4 for Balochistan.
		/// </summary>
		public void Azadi()
	{
		ClickSound.Play ();
		PlayerPrefs.SetInt ("TwoWay", 1);
		PlayerPrefs.SetInt("TimeBeat",0);
		Application.LoadLevel(2);    
    	print ("TwoWay");
	}
	public void Sindh()
	{
		ClickSound.Play ();
		PlayerPrefs.SetInt ("TwoWay", 1);
		PlayerPrefs.SetInt("TimeBeat",0);
		Application.LoadLevel(2);    
    	print ("TwoWay");
	}
	public void KPK()
	{
		ClickSound.Play ();
		PlayerPrefs.SetInt ("TwoWay", 1);
		PlayerPrefs.SetInt("TimeBeat",0);
		Application.LoadLevel(3);    
    	print ("TwoWay");
	}
	public void Balochistan()
	{
		ClickSound.Play ();
		PlayerPrefs.SetInt ("TwoWay", 1);
		PlayerPrefs.SetInt("TimeBeat",0);
		Application.LoadLevel(4);    
    	print ("TwoWay");
	}
	public void Timebeat()
	{
		ClickSound.Play ();
		// Integer Random.Range excludes the upper bound, so TwoWay is 0 or 1 with equal chance.
		PlayerPrefs.SetInt ("TwoWay", UnityEngine.Random.Range(0,2));
		PlayerPrefs.SetInt("TimeBeat",1);
		Application.LoadLevel(1);
		print ("TimeBase");		
	}
	public void PlayCar()
	{
		ClickSound.Play ();
	}
	/// <summary>
	/// Spends coins only when both the coin and experience thresholds hold; e.g. 60000 coins at
	/// level 8 leaves 10000, sets UnlockScene2 and asks the CanvasScript on pannel to refresh.
	/// Otherwise nothing changes.
	/// </summary>
	public void Unlock2()
	{
		
		if(PlayerPrefs.GetInt("TotalCoins") >=50000 && PlayerPrefs.GetInt("ExperirnceLevel") >= 7)
		{
			PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins")-50000);
			PlayerPrefs.SetInt("UnlockScene2",1);
			pannel.GetComponent<CanvasScript>().updateCanvas();

		}

	}
	/// <summary>
	/// Same rule at 100000 coins and level 15.
	/// </summary>
	public void Unlock3()
	{
		if(PlayerPrefs.GetInt("TotalCoins") >=100000 && PlayerPrefs.GetInt("ExperirnceLevel") >= 15)
		{
			PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins")-100000);
			PlayerPrefs.SetInt("UnlockScene3",1);
			pannel.GetComponent<CanvasScript>().updateCanvas();

		}

	}
	/// <summary>
	/// Same rule at 150000 coins and level 23.
	/// </summary>
	public void Unlock4()
	{
		if(PlayerPrefs.GetInt("TotalCoins") >=150000 && PlayerPrefs.GetInt("ExperirnceLevel") >=23)
		{
			PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins")-150000);
			PlayerPrefs.SetInt("UnlockScene4",1);
			pannel.GetComponent<CanvasScript>().updateCanvas();

		}
		
	}

	/// <summary>
	/// Car purchases use the same check-then-deduct pattern against TotalCoins or TotalDaimonds but
	/// do not refresh the canvas; only the balance is checked, not whether the car flag is already
	/// set.
	/// </summary>
	public void UnclockCar1Coins()
	{
		if(PlayerPrefs.GetInt("TotalCoins") >=10000)
		{
			PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins")-10000);
			PlayerPrefs.SetInt("Car1", 1);
		}
	}
	/// <summary>
	/// Car2 can be bought here with 15000 coins at level 10, or with 40 diamonds in
	/// UnclockCar2Daimond; both set the same flag.
	/// </summary>
	public void UnclockCar2Coins()
	{
		if(PlayerPrefs.GetInt("TotalCoins") >=15000 && PlayerPrefs.GetInt("ExperirnceLevel") >= 10)
		{
			PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins")-15000);
			PlayerPrefs.SetInt("Car2", 1);
		}
	}
	public void UnclockCar2Daimond()
	{
		if(PlayerPrefs.GetInt("TotalDaimonds") >=40)
		{
			PlayerPrefs.SetInt("TotalDaimonds",PlayerPrefs.GetInt("TotalDaimonds")-40);
			PlayerPrefs.SetInt("Car2", 1);
		}
	}
	public void UnclockCar3Daimond()
	{
		if(PlayerPrefs.GetInt("TotalDaimonds") >=90)
		{
			PlayerPrefs.SetInt("TotalDaimonds",PlayerPrefs.GetInt("TotalDaimonds")-90);
			PlayerPrefs.SetInt("Car3", 1);
		}
	}
	public void backcar()
	{
		layer = mainMenuLayer.mainLayer;
		ShowRoomCamera.active = false;
		ClickSound.Play ();
	
	}
	/// <summary>
	/// Returns from the map list to the bus showroom, with the plain background and showroom camera
	/// shown.
	/// </summary>
	public void mapback()
	{
		simpleBg.enabled = true;
		scrollViewMaps.active = false;
		BusShowRoom.active = true;
		ShowRoomCamera.active = true;
		ClickSound.Play ();
		print ("level Back");	
	}
	public void ShowBack()
	{
		layer = mainMenuLayer.mainLayer;
		MenuBg.enabled = true;
		scrollViewMaps.active = false;
		BusShowRoom.active = false;
		ShowRoomCamera.active = true;
		ClickSound.Play ();
		print ("level Back");	
	}
    /// <summary>
    /// pannel and englishpanel are alternative language menus: one is shown and MainPanel is
    /// hidden. Both back handlers hide both menus and restore MainPanel.
    /// </summary>
    public void sindhlanguage()
    {
      
        pannel.active = true;
        englishpanel.active = false;
        MainPanel.SetActive(false);
    
    }
    public void englishlanguage()
    {
      pannel.active = false;
      englishpanel.active = true;
      MainPanel.SetActive(false);
    }
    public void BAcklangaugepanelsindh()
    {
        pannel.active = false;
        englishpanel.active = false;
        MainPanel.SetActive(true);
    }
    public void BAcklangaugepaneleng()
    {
        pannel.active = false;
        englishpanel.active = false;
        MainPanel.SetActive(true);
    }
	public void moodback()
	{
		ClickSound.Play ();
		scrollViewMaps.active = true;
		print ("level xxxxxxxxxxx");	
	}

	public void UnclockCar4Daimond()
	{
		if(PlayerPrefs.GetInt("TotalDaimonds") >=180)
		{
			PlayerPrefs.SetInt("TotalDaimonds",PlayerPrefs.GetInt("TotalDaimonds")-180);
			PlayerPrefs.SetInt("Car4", 1);
		}
	}

    /// <summary>
    /// OnGUI can run several times per frame. Button rects are fractions of the screen size, e.g.
    /// on 1000x600 the play button sits at (150, 183) and is 225x54.
    /// </summary>
    void OnGUI()
	{
		switch(layer)
		{
		
		case mainMenuLayer.mainLayer:
		{
			
			MenuBg.enabled =true;
			
			
			// Play shows the bus showroom and switches to SceneLayer, so from the next pass MenuBg
			// is disabled and these buttons are no longer drawn.
			if (GUI.Button (new Rect (Screen.width * 0.15f, Screen.height * 0.305f, Screen.width * 0.225f, Screen.height * 0.09f), string.Empty, playBtn)) {
				scrollViewMaps.active=false;
				ShowRoomCamera.active=false;
                simpleBg.enabled = true;
				BusShowRoom.active = true;
				layer = mainMenuLayer.SceneLayer;
				print ("PlayBtn");
			}
							
			if (GUI.Button (new Rect (Screen.width * 0.15f, Screen.height * 0.45f, Screen.width * 0.225f, Screen.height * 0.09f), string.Empty, moreBtn)) {
				
				
				print ("Help");
				HelpPanel.SetActive (true);
				ExitPanel.SetActive (false);
				layer = mainMenuLayer.help;
				ClickSound.Play ();
			}
							
			if (GUI.Button (new Rect (Screen.width * 0.15f, Screen.height * 0.6f, Screen.width * 0.225f, Screen.height * 0.09f), string.Empty, shareBtn)) {
				ExitPanel.SetActive (true);
				HelpPanel.SetActive (false);
				layer = mainMenuLayer.help;
				ClickSound.Play ();
				
			}
							
			// Flips the saved soundOff flag and applies it at once through AudioListener.volume,
			// so the choice persists across sessions.
			if (GUI.Button (new Rect (Screen.width * 0.79f, Screen.height * 0.237f, Screen.width * 0.11f, Screen.height * 0.075f), string.Empty, soundBtn)) {
				if (PlayerPrefs.GetInt ("soundOff") == 0) {
						
					soundBtn.normal.background = Resources.Load ("Sound_off") as Texture2D;
					AudioListener.volume = 0;
					PlayerPrefs.SetInt ("soundOff", 1);
					ClickSound.Play ();


								
				} else {

					soundBtn.normal.background = Resources.Load ("Sound_on") as Texture2D;
					AudioListener.volume = 1;
					PlayerPrefs.SetInt ("soundOff", 0);

				}

				
			}
			


			break;
		
		}
		
		case mainMenuLayer.SceneLayer:
		{
			
				MenuBg.enabled =false;	
				
			
			
			break;
		
		}
			
		}
		
		
	}

	/// <summary>
	/// Quitting and pausing schedule the same notification with id 1; OnApplicationPause also runs
	/// on resume with paused false, which is ignored.
	/// </summary>
	void OnApplicationQuit()
	{
		LocalNotification.SendNotification(1, 7200, "Turbo Speed Rush", "Turbo Speed Rush waiting for ur responce. Challenge your freinds", new Color32(255, 68, 68, 255), true, true, true, "", LocalNotification.NotificationExecuteMode.ExactAndAllowWhileIdle);
	}
	void OnApplicationPause(bool paused)
	{
		if (paused)
		{
			LocalNotification.SendNotification(1, 7200, "Turbo Speed Rush", "Turbo Speed Rush waiting for ur responce. Challenge your freinds", new Color32(255, 68, 68, 255), true, true, true, "", LocalNotification.NotificationExecuteMode.ExactAndAllowWhileIdle);
		}
	}

	/// <summary>
	/// Each of these handlers only opens a fixed link with Application.OpenURL and changes no menu
	/// state.
	/// </summary>
	public void btnCycle()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.games.bicycle.racing");
	}
	public void btnChicken()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.games.infected.chicken.shooter");
	}
	public void btnArcherShooter()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.games.farm.tractor.simulator");
		
	}
	public void btnArmySoldier()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.games.us.army.soldier.sniper.shoot");
	}
	public void btnAnimalHunter()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.games.punjab.bus.full.fun.entertainment");
	} 
	public void btnMonsterAttack()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.games.angry.monster.shooting");
	}
}
