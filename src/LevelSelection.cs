/*
 * Level-select screen. Awake reads the LevelNUnlocked flags that LevelManager writes at the end of
 * a level, and Start applies the sound setting and gives each button its locked or unlocked
 * sprite. The startLevel methods load a level only when it is unlocked, swapping the menu for a
 * loading panel. Escape and Back both return to scene 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelection : MonoBehaviour {
	private bool isLevel2Unlocked;
	private bool isLevel3Unlocked;
	private bool isLevel4Unlocked;
	private bool isLevel5Unlocked;

	public Sprite level2Locked;
	public Sprite level2Unlocked;
	public Sprite level3Locked;
	public Sprite level3Unlocked;
	public Sprite level4Locked;
	public Sprite level4Unlocked;
	public Sprite level5Locked;
	public Sprite level5Unlocked;
	public GameObject level2Button;
	public GameObject level3Button;
	public GameObject level4Button;
	public GameObject level5Button;
	public GameObject LoadingPanel;
	public GameObject level;
	void Awake () {
		isLevel2Unlocked = false;
		isLevel3Unlocked = false;
		isLevel4Unlocked = false;
		isLevel5Unlocked = false;
		// PlayerPrefs.GetInt returns 0 for a missing key, so a level stays locked until its flag
		// has been written as 1.
		if (PlayerPrefs.GetInt ("Level2Unlocked")==1) {
			isLevel2Unlocked=true;
		}
			if (PlayerPrefs.GetInt ("Level3Unlocked")==1) {
				isLevel3Unlocked=true;
			}
			if (PlayerPrefs.GetInt ("Level4Unlocked")==1 ) {
				isLevel4Unlocked=true;
			}
		if (PlayerPrefs.GetInt ("Level5Unlocked")==1 ) {
			isLevel5Unlocked=true;
		}


		print (isLevel2Unlocked+":"+isLevel3Unlocked+":"+isLevel4Unlocked+":"+isLevel5Unlocked);
	}
	
	// Use this for initialization
	void Start () {
		// The default of 1 means a missing setting leaves sound on; 0 pauses all audio through
		// AudioListener.
		if (PlayerPrefs.GetInt ("SOUND", 1) == 0)
			AudioListener.pause = true;
		else
			AudioListener.pause = false;
		
		print ("Level");
		level.SetActive (true);
		LoadingPanel.SetActive (false);
		if (isLevel2Unlocked == true) {
			level2Button.GetComponent<Image>().sprite = level2Unlocked;
		} else {
			level2Button.GetComponent<Image>().sprite = level2Locked;
		}
		if (isLevel3Unlocked == true) {
			level3Button.GetComponent<Image>().sprite = level3Unlocked;
		} else {
			level3Button.GetComponent<Image>().sprite = level3Locked;
		}
		if (isLevel4Unlocked == true) {
			level4Button.GetComponent<Image>().sprite = level4Unlocked;
		}else{
			level4Button.GetComponent<Image>().sprite = level4Locked;
		}
		if (isLevel5Unlocked == true) {
			level5Button.GetComponent<Image>().sprite = level5Unlocked;
		} else {
			level5Button.GetComponent<Image>().sprite = level5Locked;
		}
	}
	/// <summary>
	/// Level 1 is never locked. Each LevelN loads build index N + 1.
	/// </summary>
	public void startLevel1(){
		PlayerPrefs.SetInt ("banner", 1);
		Application.LoadLevel (2);
		// The scene change happens at the end of the frame, so these panel swaps still run and
		// show the loading panel meanwhile.
		LoadingPanel.SetActive (true);
		level.SetActive (false);
	}
	public void startLevel2(){
		// Pressing a locked level does nothing.
		if (isLevel2Unlocked == true) {
			PlayerPrefs.SetInt ("banner", 1);
			Application.LoadLevel (3);
			LoadingPanel.SetActive (true);
			level.SetActive (false);
		}
	
	}
	public void startLevel3(){
		if(isLevel3Unlocked==true){
			PlayerPrefs.SetInt ("banner", 1);
			Application.LoadLevel (4);
			LoadingPanel.SetActive (true);
			level.SetActive (false);
		}
		
	}
	public void startLevel4(){
		if(isLevel4Unlocked==true){
			PlayerPrefs.SetInt ("banner", 1);
			Application.LoadLevel (5);
			LoadingPanel.SetActive (true);
			level.SetActive (false);
		}
		
	}
	public void startLevel5(){
		if(isLevel5Unlocked==true){
			PlayerPrefs.SetInt ("banner", 1);
			Application.LoadLevel (6);
			LoadingPanel.SetActive (true);
			level.SetActive (false);
		}
		
	}
	/// <summary>
	/// Escape returns to scene 0 in the same way as Back.
	/// </summary>
	void Update(){
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel (0);
			LoadingPanel.SetActive (true);
			level.SetActive (false);
		}
	}
	public void Back(){
		Application.LoadLevel (0);
		LoadingPanel.SetActive (true);
		level.SetActive (false);
	}
}
