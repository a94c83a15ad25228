using UnityEngine;
using UnityEngine.UI;

public class MyCanvasManager : MonoBehaviour {

	public GameObject	MainPanel;			
	public GameObject	PausePanel;			
	public GameObject	LosePanel;	

	public Text	coins;	


	public static MyCanvasManager	Instance;			//canvas manager instance

	void Awake () {
		// The last instance to awaken wins. Other scripts reach it through Instance.
		Instance = this;
		
	}

	// Use this for initialization
	void Start () {

		MainPanel.SetActive(true);
		PausePanel.SetActive(false);
		LosePanel.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		// Keeps the device screen from dimming while this scene runs.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	
	}
	//activate pause panel
	public void pause()
	{
		PausePanel.SetActive(true);
		MainPanel.SetActive(false);
		AudioListener.volume = 0;
		// A timeScale of 0 freezes time-scaled movement until it is set back to 1.
		Time.timeScale = 0;
		gamemanager.gamepaused = true;

	}
	//activate gameover panel
	public void lose()
	{
		LosePanel.SetActive(true);
		MainPanel.SetActive(false);
		coins.text = powerUpsTrigger.coinsInc.ToString ();
	}
	//resume game
	public void Resume()
	{
		Time.timeScale = 1;
		AudioListener.volume = 1;
		gamemanager.gamepaused = false;

		PausePanel.SetActive(false);
		MainPanel.SetActive(true);

	}
	//replay the same level
	public void Replay()
	{
		// timeScale and listener volume persist across scene loads, so both are reset before
		// reloading.
		Time.timeScale = 1;
		AudioListener.volume = 1;
		
		Application.LoadLevel(Application.loadedLevel);
	}
	//back to map
	public void Home()
	{
		Time.timeScale = 1;
		AudioListener.volume = 1;
		// Build index 0 is the scene loaded as home.
		Application.LoadLevel(0);
	}
}
