/*
 * Runs a main-menu scene whose public methods are button handlers. They show and hide two parallel
 * sets of panels: one is entered through Sindhpnl and the other through englishpnl. They also
 * write game-mode choices and purchases to PlayerPrefs, and load scenes by build index.
 * PlayerPrefs is the shared state here, holding coin and diamond totals, experience level, unlock
 * and car flags, the sound flag and the mode flags. Start hides the secondary panels and applies
 * the stored sound setting. Update refreshes the coin labels every frame and sends Escape to the
 * exit popup. OnGUI draws a sound toggle only while the layer field is mainLayer.
 */
using UnityEngine;
using UnityEngine.UI;

public class CanvasButtonsaqib : MonoBehaviour {
	public Transform pannel;
	public Transform  scrollViewMaps;
	public Transform ShowRoomCamera;
    public Transform BusShowRoom;
	public Transform Sindhpanel;
	public Transform EnglishPanel;
	public Transform busshowroom2;
	public Transform mapview2;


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
	
	enum mainMenuLayer{
		mainLayer,SceneLayer,CarLayer,help
		}
	
	/// <summary>
	/// Chooses the branch OnGUI runs. mainLayer shows MenuBg and draws the sound button, and
	/// SceneLayer hides MenuBg. help, which the exit and help handlers set, matches no case, so
	/// OnGUI then does nothing.
	/// </summary>
	mainMenuLayer layer ;
	
	/// <summary>
	/// Number of stages, out of ten, whose PlayerPrefs flag is 1 for the current experience level;
	/// it is counted in Start and ranges from 0 to 10.
	/// </summary>
	int xpstage;
	int xp;
	
	public AudioSource ClickSound;
	
	public UnityEngine.UI.Image MenuBg;
	public UnityEngine.UI.Image simpleBg;
	
	public GameObject ExitPanel;
	public GameObject ExitPanel2;
	public GameObject HelpPanel;
	public GameObject HelpPanel2;
	public GameObject SongsPanel;
	public GameObject PakSongs;
	public GameObject ON;
	public GameObject ON2;
	public GameObject OFF;
	public GameObject OFF2;
	
	public Text Text1;
	public Text Text2;
	
	bool check ;


	
	// Use this for initialization
	void  Start () {
		 // Hides the map lists, both showrooms and every popup of both panel sets, so the scene
		 // opens on the first panel alone.
		 simpleBg.enabled=false;
		 scrollViewMaps.active = false;
		 BusShowRoom.active = false;
		busshowroom2.active = false;
		 mapview2.active = false;
		 ExitPanel.SetActive(false);
		 ExitPanel2.SetActive(false);
		 HelpPanel.SetActive(false);
		  HelpPanel2.SetActive(false);
		 SongsPanel.SetActive(false);
		
		 PakSongs.SetActive(false);
		print("Main");
		xpstage = 0;
		// The key spelling must match whatever code writes the experience level; a missing key
		// reads as 0.
		xp = PlayerPrefs.GetInt("ExperirnceLevel");
		for(int i=0;i<10;i++){
		
			// The key joins the level and the index. With xp = 3 the loop checks "3stage0" through
			// "3stage9", and each key equal to 1 adds one to xpstage.
			if(PlayerPrefs.GetInt(xp + "stage"+i)==1){
			
				xpstage++;
			
			}
		
		}
		
		layer = mainMenuLayer.mainLayer;
		ShowRoomCamera.active  = false;
		// Scales text with screen width; a 1280-pixel-wide screen gives a font size of (int)(1280
		// * 0.05) = 64.
		XpStyle.fontSize =(int)(Screen.width * 0.05f);
		XPtextStyle.fontSize = (int)(Screen.width * 0.05f);
		 
		// A missing soundOff key reads as 0, so sound starts on after a fresh install. OnGUI,
		// SoundOnOff and SoundOnOff2 toggle the same key.
		if(PlayerPrefs.GetInt("soundOff") == 0){
			
			soundBtn.normal.background = Resources.Load("Sound_on")as Texture2D;
			AudioListener.volume = 1f;
		
		
		}
		else{
			
			
			soundBtn.normal.background = Resources.Load("Sound_off")as Texture2D;
			AudioListener.volume = 0f;
		
		
		}
	
	}
	
	void  Update () {

		// Set every frame so the screen does not dim while the menu is open.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// Reading PlayerPrefs each frame means a purchase made by an unlock method shows in both
		// labels on the next frame.
		Text1.text = PlayerPrefs.GetInt("TotalCoins").ToString();
		Text2.text = PlayerPrefs.GetInt("TotalCoins").ToString();
		
		// Escape, which is also the Android back key, opens the first exit popup and sets layer to
		// help, which stops OnGUI from drawing the sound button.
		if(Input.GetKeyDown(KeyCode.Escape)){
			
			ExitPanel.SetActive(true);
			HelpPanel.SetActive(false);
			layer = mainMenuLayer.help;
			ClickSound.Play();
		}
		
		
	}




	/// <summary>
	/// Leaves the start panel for the Sindh set and stores the choice as two complementary flags.
	/// englishpnl writes the reverse, so after either call exactly one of Sindh and english is 1.
	/// </summary>
	public void Sindhpnl() {
		pannel.active = false;
		Sindhpanel.active = true;
        BusShowRoom.active = false;
		scrollViewMaps.active = false;
		EnglishPanel.active = false;
		PlayerPrefs.SetInt("Sindh",1);
		PlayerPrefs.SetInt("english",0);
		AdsManager.Instance.ShowInterstitial ();


	}
	public void englishpnl() {
		pannel.active = false;
		Sindhpanel.active = false;
		busshowroom2.active = false;
		EnglishPanel.active = true;
		PlayerPrefs.SetInt("english",1);
		PlayerPrefs.SetInt("Sindh",0);
		AdsManager.Instance.ShowInterstitial ();
		
		
	}
	public void backbtn()
	{
		pannel.active = true;
		Sindhpanel.active = false;
		EnglishPanel.active = false;
		AdsManager.Instance.ShowInterstitial ();

	}
	/// <summary>
	/// Moves from the first set's showroom to its map list; ShowRoomNext2 does the same for the
	/// second set.
	/// </summary>
	public void ShowRoomNext(){
		
		ClickSound.Play();
		
		BusShowRoom.active = false;
		scrollViewMaps.active = true;
		
		print ("map");
	}
	public void ShowRoomNext2(){
		ClickSound.Play();
		busshowroom2.active = false;
		mapview2.active = true;
		print ("map");
	}

	
	public void ExitNo(){
		layer = mainMenuLayer.mainLayer;
		MenuBg.enabled = true;
		scrollViewMaps.active = false;
		BusShowRoom.active = false;
		ExitPanel.SetActive(false);
        layer = mainMenuLayer.mainLayer;
		ClickSound.Play();
		print("level Back");
	}
	public void ExitNo2(){
		layer = mainMenuLayer.mainLayer;
		EnglishPanel.active = true;
		mapview2.active = false;
		busshowroom2.active = false;
		ExitPanel2.SetActive(false);
		layer = mainMenuLayer.mainLayer;
		ClickSound.Play();
		print("level Back");
	}
	
	public void HelpNo(){
		layer = mainMenuLayer.mainLayer;
		MenuBg.enabled = true;
		scrollViewMaps.active = false;
		BusShowRoom.active = false;
		HelpPanel.SetActive(false);
        layer = mainMenuLayer.mainLayer;
		ClickSound.Play();
		print("level Back");
	}
	public void HelpNoeng(){
		layer = mainMenuLayer.mainLayer;
		EnglishPanel.active = true;
		scrollViewMaps.active = false;
		busshowroom2.active = false;
		HelpPanel2.SetActive(false);
        layer = mainMenuLayer.mainLayer;
		ClickSound.Play();
		print("level Back");
	}
	
	/// <summary>
	/// GameObject.Find returns only active objects. PakSongs must therefore be active and Main
	/// Camera must exist here, or the chained call throws a NullReferenceException.
	/// </summary>
	public void SongsBack(){
		
		GameObject.Find("PakSongs").SetActive(false);
		GameObject.Find("Main Camera").GetComponent<AudioSource>().enabled = true;
		layer = mainMenuLayer.mainLayer;
		MenuBg.enabled = true;
		scrollViewMaps.active = false;
		BusShowRoom.active = false;
		HelpPanel.SetActive(false);
		SongsPanel.SetActive(false);
		layer = mainMenuLayer.mainLayer;
		ClickSound.Play();
		print("level Back");
	}
	
	
	
	/// <summary>
	/// Application.Quit is ignored in the Editor, where only the print shows.
	/// </summary>
	public void ExitYes(){
	
		Application.Quit();
		print("ExitExit");
	}	
	public void ExitYes2(){
	
		Application.Quit();
		print("ExitExit");
	}
	
	public void playScene1()
	{
		
		
		ClickSound.Play();
		
		// NoOfLanes becomes 2, 1 or 0 from playScene1, playScene2 and playScene3 respectively;
		// only playScene1 plays the click sound.
		PlayerPrefs.SetInt("NoOfLanes",2);
		
		scrollViewMaps.active = false;
{		
		
	print("next play for select the scene");		
}
		}
	
	public void playScene2(){
	
				
		
		PlayerPrefs.SetInt("NoOfLanes",1);
		
		scrollViewMaps.active = false;
		
	
	}
		public void playScene3(){
		
				
		
		PlayerPrefs.SetInt("NoOfLanes",0);
		
		scrollViewMaps.active = false;
		
		
		}
	
	
	public void OneWay(){
	ClickSound.Play();
		
		// TwoWay and TimeBeat are always written as a pair, so a value left from an earlier mode
		// is overwritten before build index 1 loads.
		PlayerPrefs.SetInt("TwoWay",0);	
		PlayerPrefs.SetInt("TimeBeat",0);	
		Application.LoadLevel(1);
		print("OneWay");
		
	}
	
	public void TwoWay(){
		ClickSound.Play();
		PlayerPrefs.SetInt("TwoWay",1);	
		PlayerPrefs.SetInt("TimeBeat",0);	
		
		Application.LoadLevel(1);
		print("TwoWay");
		
		// The interstitial request comes after LoadLevel but still runs within this method.
		AdsManager.Instance.ShowInterstitial (); 
	}


	/// <summary>
	/// Pakistan and Azadi write the same flags as TwoWay and load index 1 without the ad. Sindh,
	/// KPK and Balochistan differ from them only in loading build index 2, 3 or 4.
	/// </summary>
	public void Pakistan(){
		ClickSound.Play();
		PlayerPrefs.SetInt("TwoWay",1);	
		PlayerPrefs.SetInt("TimeBeat",0);	
		
		Application.LoadLevel(1);
		print("TwoWay");
	}


	public void Azadi(){
		
		ClickSound.Play();
		PlayerPrefs.SetInt("TwoWay",1);	
		PlayerPrefs.SetInt("TimeBeat",0);	
		
		Application.LoadLevel(1);
		print("TwoWay");
	}

	public void Sindh(){ 
		
		
		ClickSound.Play();
		PlayerPrefs.SetInt("TwoWay",1);	
		PlayerPrefs.SetInt("TimeBeat",0);	
		
		Application.LoadLevel(2);
		print("TwoWay");
	}
	public void KPK(){ 
		
		
		ClickSound.Play();
		PlayerPrefs.SetInt("TwoWay",1);	
		PlayerPrefs.SetInt("TimeBeat",0);	
		
		Application.LoadLevel(3);
		print("TwoWay");
	}	
	public void Balochistan(){ 
		
		
		ClickSound.Play();
		PlayerPrefs.SetInt("TwoWay",1);	
		PlayerPrefs.SetInt("TimeBeat",0);	
		
		Application.LoadLevel(4);
		print("TwoWay");
	}	
	



	public void Timebeat(){
		
		ClickSound.Play();
		// With int arguments Random.Range excludes the upper bound, so TwoWay is stored as 0 or 1
		// with equal chance.
		PlayerPrefs.SetInt("TwoWay",Random.Range(0,2));	
		PlayerPrefs.SetInt("TimeBeat",1);	
		
		Application.LoadLevel(1);
		print("TimeBase");
		
	}
	

	/// <summary>
	/// Both checks must pass. With 60000 coins and level 7, the stored total drops to 10000,
	/// UnlockScene2 is set and the CanvasScript on pannel is asked to refresh. If either check
	/// fails nothing changes.
	/// </summary>
	public void Unlock2()
	{
		if(PlayerPrefs.GetInt("TotalCoins")>=50000&&PlayerPrefs.GetInt("ExperirnceLevel")>=7)
		{
		PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins")-50000);
		PlayerPrefs.SetInt("UnlockScene2",1);
		pannel.GetComponent<CanvasScript>().updateCanvas();
}
	
		
		}
	
		public void Unlock3()
		{
		// Same pattern as Unlock2, with 100000 coins and level 15.
		if(PlayerPrefs.GetInt("TotalCoins")>=100000&&PlayerPrefs.GetInt("ExperirnceLevel")>=15)
		{
		PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins")-100000);
		PlayerPrefs.SetInt("UnlockScene3",1);
		pannel.GetComponent<CanvasScript>().updateCanvas();
		
			}
		}
		
		
		public void Unlock4()
		{
		// Same pattern, with 150000 coins and level 23.
		if(PlayerPrefs.GetInt("TotalCoins")>=150000&&PlayerPrefs.GetInt("ExperirnceLevel")>=23)
		{
		PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins")-150000);
		PlayerPrefs.SetInt("UnlockScene4",1);
		pannel.GetComponent<CanvasScript>().updateCanvas();
		
		}
	
		
		}
		
	/// <summary>
	/// Car purchases deduct and set a CarN flag but, unlike the scene unlocks, call no canvas
	/// refresh. Coins and diamonds are separate keys.
	/// </summary>
	public void UnclockCar1Coins(){
		
		
		if(PlayerPrefs.GetInt("TotalCoins")>=10000)
		{
				
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins")-10000);
			PlayerPrefs.SetInt("Car1",1);
			
		}
		
		
		}
		public void UnclockCar2Coins(){
		
		
		if(PlayerPrefs.GetInt("TotalCoins")>=15000&&PlayerPrefs.GetInt("ExperirnceLevel")>=10)
		{
				
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins")-15000);
			PlayerPrefs.SetInt("Car2",1);
			
		}
		
		
		}
		
		/// <summary>
		/// A second way to get Car2, for 40 diamonds; it sets the same Car2 flag as the coin path.
		/// </summary>
		public void UnclockCar2Daimond(){
		
		
		if(PlayerPrefs.GetInt("TotalDaimonds")>=40)
		{
				
			PlayerPrefs.SetInt("TotalDaimonds", PlayerPrefs.GetInt("TotalDaimonds")-40);
			PlayerPrefs.SetInt("Car2",1);
			
		}
		
		}
		
		public void UnclockCar3Daimond(){
		
		
		if(PlayerPrefs.GetInt("TotalDaimonds")>=90)
		{
				
			PlayerPrefs.SetInt("TotalDaimonds", PlayerPrefs.GetInt("TotalDaimonds")-90);
			PlayerPrefs.SetInt("Car3",1);
			
		}
		
		}
	
	
	/// <summary>
	/// Returns to mainLayer so OnGUI draws the sound button again, and hides the showroom camera.
	/// </summary>
	public void backcar(){
		
		layer = mainMenuLayer.mainLayer;
		ShowRoomCamera.active = false;
		
		ClickSound.Play();
	}
	
	public void mapback(){
		simpleBg.enabled=true;
		scrollViewMaps.active = false;
		BusShowRoom.active = true;
		
		ClickSound.Play();
		print("level Back");
	}
	public void mapback2(){
		simpleBg.active=true;
		mapview2.active = false;
		busshowroom2.active = true;
		
		ClickSound.Play();
		print("level Back");
	}


	/// <summary>
	/// Returns from the first set's showroom or map list to the Sindh panel.
	/// </summary>
	public void ShowBack(){
		
		layer = mainMenuLayer.mainLayer;
		Sindhpanel.active = true;
		scrollViewMaps.active = false;
		BusShowRoom.active = false;
		
		ClickSound.Play();
		print("level Back");
		AdsManager.Instance.ShowInterstitial ();
	}


	public void ShowBack2(){

		layer = mainMenuLayer.mainLayer;
		EnglishPanel.active = true;
		mapview2.active = false;
		busshowroom2.active = false;

		ClickSound.Play();
		print("level Back");
		AdsManager.Instance.ShowInterstitial ();
	}
	
	/// <summary>
	/// Reopens the first map list without hiding any other panel.
	/// </summary>
	public void moodback(){
		
		
		ClickSound.Play();
		scrollViewMaps.active = true;
		print("level xxxxxxxxxxx");
		}
	
		/// <summary>
		/// Same diamond pattern as Car2 and Car3, costing 180 for Car4.
		/// </summary>
		public void UnclockCar4Daimond(){
		
		
		if(PlayerPrefs.GetInt("TotalDaimonds")>=180)
		{
				
			PlayerPrefs.SetInt("TotalDaimonds", PlayerPrefs.GetInt("TotalDaimonds")-180);
			PlayerPrefs.SetInt("Car4",1);
			
		}
		
		}
	
	/// <summary>
	/// OnGUI can run several times per frame for layout and repaint events. GUI.Button returns true
	/// only on the click event, so the toggle flips once per click.
	/// </summary>
	void OnGUI(){
	
	switch(layer){
		
		case mainMenuLayer.mainLayer:
			
			MenuBg.enabled = true;
			
			#region Sound On/Off Button
				// Sound On/Off Button
			if(GUI.Button (new Rect(Screen.width* 0.79f,Screen.height * 0.237f, Screen.width * 0.11f, Screen.height * 0.075f),"",soundBtn)
				){
				
					if(PlayerPrefs.GetInt("soundOff") == 0){
					
					soundBtn.normal.background = Resources.Load("Sound_off")as Texture2D;
					AudioListener.volume = 0f;
					PlayerPrefs.SetInt("soundOff",1);
					ClickSound.Play();
					}else{
						
						soundBtn.normal.background = Resources.Load("Sound_on")as Texture2D;
						AudioListener.volume = 1f;
						PlayerPrefs.SetInt("soundOff",0);
						}
		
		}
			 
			#endregion
			
		
		break;
			
		case mainMenuLayer.SceneLayer:
			
		MenuBg.enabled = false;
			
		
		break;
		
			
		
	
			}
		
}


	/// <summary>
	/// Schedules a local notification with id 1 for 7200 seconds (two hours) later;
	/// OnApplicationPause schedules the same one when the app is paused.
	/// </summary>
	void OnApplicationQuit()
	{
		LocalNotification.SendNotification(1,7200, "Turbo Speed Rush","Turbo Speed Rush waiting for ur responce. Challenge your freinds",new Color32(0xff,0x44,0x44,255),true,true,true,"",LocalNotification.NotificationExecuteMode.ExactAndAllowWhileIdle);

	}

	void OnApplicationPause(bool paused)
	{
				if(paused)
		{
			LocalNotification.SendNotification(1,7200, "Turbo Speed Rush","Turbo Speed Rush waiting for ur responce. Challenge your freinds",new Color32(0xff,0x44,0x44,255),true,true,true,"",LocalNotification.NotificationExecuteMode.ExactAndAllowWhileIdle);
		}
	
	}

	/// <summary>
	/// Each of these handlers opens a fixed store listing through Application.OpenURL.
	/// </summary>
	public void btnCycle(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.bicycle.racing");
	}
	public void btnChicken(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.infected.chicken.shooter");
	}
	public void btnArcherShooter(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.samplegames.pk.farm.tractor.simulator");
	}
	public void btnArmySoldier(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.us.army.soldier.sniper.shoot");
	}
	public void btnAnimalHunter(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplemedia.punjab.bus.full.fun.entertainment");
	}
	public void btnMonsterAttack(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.angry.monster.shooting");
	}

	/// <summary>
	/// Opens the first set's showroom and sets layer to SceneLayer, so OnGUI hides MenuBg and stops
	/// drawing the sound button.
	/// </summary>
	public void playsnd(){
		
		print("Play Panel");
		scrollViewMaps.active = false;
		ShowRoomCamera.active = false;
		simpleBg.enabled=true;
		BusShowRoom.active = true;
		
		layer = mainMenuLayer.SceneLayer;
		AdsManager.Instance.ShowInterstitial ();
		}

	public void playeng(){
		
		print("Play Panel");
		mapview2.active = false;
		ShowRoomCamera.active = false;
		simpleBg.enabled=true;
		busshowroom2.active = true;
		
		layer = mainMenuLayer.SceneLayer;
		AdsManager.Instance.ShowInterstitial ();
		}
	/// <summary>
	/// While the popup is open layer is help, which matches no OnGUI case, so OnGUI leaves MenuBg
	/// alone and draws no sound button.
	/// </summary>
	public void helpsnd(){
		print("Help Panel");
		HelpPanel.SetActive(true);
		ExitPanel.SetActive(false);
		layer = mainMenuLayer.help;
		AdsManager.Instance.ShowInterstitial ();
		ClickSound.Play();
		}
		
		public void helpeng(){
		print("Help Panel");
		EnglishPanel.active = false;
		HelpPanel2.SetActive(true);
		ExitPanel2.SetActive(false);
		layer = mainMenuLayer.help;
		AdsManager.Instance.ShowInterstitial ();
		ClickSound.Play();
		}
	
	public void exitsnd(){
		print("Exit Panel");
		
		ExitPanel.SetActive(true);
		HelpPanel.SetActive(false);
		layer = mainMenuLayer.help;
		// Uses a different AdsManager method than the help handlers.
		AdsManager.Instance.ShowInterstitialAndHeyzap();
		ClickSound.Play();
		}
	
	
		public void exiteng(){
		print("Exit Panel");
		EnglishPanel.active = false;
		ExitPanel2.SetActive(true);
		HelpPanel2.SetActive(false);
		layer = mainMenuLayer.help;
		AdsManager.Instance.ShowInterstitialAndHeyzap();
		ClickSound.Play();
		}
		
	/// <summary>
	/// Shows the state with the ON and OFF objects rather than the GUIStyle texture, and flips the
	/// same soundOff key as the OnGUI toggle. SoundOnOff2 does the same with ON2 and OFF2.
	/// </summary>
	public void SoundOnOff()
	{

				if(PlayerPrefs.GetInt("soundOff") == 0)
				{
					
					ON.SetActive(false);
					OFF.SetActive(true);
					AudioListener.volume = 0f;
					PlayerPrefs.SetInt("soundOff",1);
					ClickSound.Play();
				}else{
					ON.SetActive(true);
					OFF.SetActive(false);
					AudioListener.volume = 1f;
					PlayerPrefs.SetInt("soundOff",0);

				}


	
	}
	
	public void SoundOnOff2()
	{
		
		if(PlayerPrefs.GetInt("soundOff") == 0)
		{
			
			ON2.SetActive(false);
			OFF2.SetActive(true);
			AudioListener.volume = 0f;
			PlayerPrefs.SetInt("soundOff",1);
			ClickSound.Play();
		}else{
			ON2.SetActive(true);
			OFF2.SetActive(false);
			AudioListener.volume = 1f;
			PlayerPrefs.SetInt("soundOff",0);
			
		}



		
	}
	


	
	

}
