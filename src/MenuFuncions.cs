/*
 * Keeps sound on or off across sessions through the "SOUND" preference, where 0 means off and a
 * missing key counts as on. Awake and OnApplicationPause apply it to AudioListener.pause. Awake
 * and SoundBtn also set the sprite of the "soundOnButton" child of menuButtons. The help panel,
 * quit dialog and loading background each swap visibility with menuButtons.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuFuncions : MonoBehaviour {

	public GameObject loadingBG;
	public GameObject quitDialog;
	public GameObject menuButtons;
	public GameObject helpPanel;

	bool sowQuit;

	public Sprite SoundOff;
	public Sprite SoundOn;

	// Use this for initialization
	void Start () {
	
		// Restores normal game speed, so a scene that set timeScale to 0 does not leave this menu
		// frozen.
		Time.timeScale = 1f;

	}

	void Awake () {

		if (PlayerPrefs.GetInt ("SOUND", 1) == 0) {
			AudioListener.pause = true;
			menuButtons.transform.FindChild ("soundOnButton").GetComponent<Image> ().sprite = SoundOff;
		} else {
			AudioListener.pause = false;
			menuButtons.transform.FindChild ("soundOnButton").GetComponent<Image> ().sprite = SoundOn;
		}

	}

	void Update(){
	
		// Any left click or tap anywhere closes the help panel, not only a press on one of its
		// buttons.
		if (Input.GetMouseButtonDown (0) && helpPanel.activeSelf) {
		
			helpPanel.SetActive (false);
			menuButtons.SetActive (true);
		
		}

	}
	public void PlayBtn(){

		loadingBG.SetActive (true);
		Application.LoadLevel (1);
	}

	public void HelpBtn(){
	
		helpPanel.SetActive (true);
		menuButtons.SetActive (false);
		

	}

	public void HelpNoBtn(){

	helpPanel.SetActive (false);
    menuButtons.SetActive (true);
	}

	public void SoundBtn(){

		// The stored value decides the toggle: 1 or no key switches to 0 and pauses; any other
		// value switches to 1.
		if (PlayerPrefs.GetInt ("SOUND", 1) == 1) {
			//Sound is off
			PlayerPrefs.SetInt ("SOUND", 0);
			AudioListener.pause = true;
			menuButtons.transform.FindChild ("soundOnButton").GetComponent<Image> ().sprite = SoundOff;
		} else {
			//Sound is on
			PlayerPrefs.SetInt ("SOUND", 1);
			AudioListener.pause = false;
			menuButtons.transform.FindChild ("soundOnButton").GetComponent<Image> ().sprite = SoundOn;
		}

	}

	public void YesBtn(){

		Application.Quit ();

	}

	public void NoBtn(){
		
		quitDialog.SetActive (false);
		menuButtons.SetActive (true);
		
	}

	public void ExitBtn(){
		Debug.Log ("Exit");
		quitDialog.SetActive (true);
		menuButtons.SetActive (false);
	}

	/// <summary>
	/// Reapplies the stored choice when Unity calls this on pause or resume.
	/// </summary>
	void OnApplicationPause(){
		if(PlayerPrefs.GetInt("SOUND", 1) == 0)
		{
			AudioListener.pause = true;
		}
		else{
				
			AudioListener.pause = false;
		}
	}
}
