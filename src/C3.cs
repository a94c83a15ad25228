/*
 * An in-game HUD that keeps the coin label in step with powerUpsTrigger.coinsInc and switches
 * between the main, pause and lose panels for two language variants, chosen by the "Sindh" and
 * "english" PlayerPrefs flags. Pause and lose set the active flag to 0 after acting, and the
 * resume and replay methods set it back to 1. Pausing freezes time and mutes audio, and every
 * resume, replay and home method restores both. Pause, lose and home also ask AdsManager.Instance
 * to show an interstitial.
 */
using UnityEngine;
using UnityEngine.UI;


public class C3 : MonoBehaviour {
    public GameObject mainpanel;
    public GameObject pausepanel;
    public GameObject losepanel;
    public GameObject englishpausepanel;
    public GameObject englishlosepanel;
    public Text coins;
	public Text losetxt;
	public Text engtxt;
    /// <summary>
    /// Each Awake overwrites this, so it refers to the most recently loaded C3.
    /// </summary>
    public static C3 Instance;
    void Awake() {


        Instance = this;
    }

    // Use this for initialization
    void Start () {
        mainpanel.SetActive(true);
        pausepanel.SetActive(false);
            losepanel.SetActive(false);

    }
	
	// Update is called once per frame
	void Update () {
        // Set again every frame, which keeps the screen from dimming during play.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        coins.text = powerUpsTrigger.coinsInc.ToString();
	}
    public void pause() {
        // If both flags are 1, the second branch also runs and leaves only the English pause panel
        // active.
        if (PlayerPrefs.GetInt("Sindh") == 1)
        {
            pausepanel.SetActive(true);
            englishpausepanel.SetActive(false);
            mainpanel.SetActive(false);
            losepanel.SetActive(false);
            AudioListener.volume = 0;
            Time.timeScale = 0;
            gamemanager.gamepaused = true;
            // With the flag at 0, another pause call skips this branch until resumebtm sets it
            // back to 1.
            PlayerPrefs.SetInt("Sindh", 0);
            AdsManager.Instance.ShowInterstitialAndHeyzap();

        }
        if (PlayerPrefs.GetInt("english") == 1)
        {
            pausepanel.SetActive(false);
            englishpausepanel.SetActive(true);
            mainpanel.SetActive(false);
            losepanel.SetActive(false);
            AudioListener.volume = 0;
            Time.timeScale = 0;
            gamemanager.gamepaused = true;
            PlayerPrefs.SetInt("english", 0);
            AdsManager.Instance.ShowInterstitialAndHeyzap();

        }
       
    }

    /// <summary>
    /// Shows the coin total but leaves Time.timeScale and audio as they are; ShowInterstitial only
    /// shows an ad if the AdMob interstitial has finished loading.
    /// </summary>
    public void lose() {
        if (PlayerPrefs.GetInt("Sindh") == 1)
        {
            losepanel.SetActive(true);
            englishlosepanel.SetActive(false);
            mainpanel.SetActive(false);
            pausepanel.SetActive(false);
			losetxt.text = powerUpsTrigger.coinsInc.ToString();
            PlayerPrefs.SetInt("Sindh", 0);
            AdsManager.Instance.ShowInterstitial();

        }
        if (PlayerPrefs.GetInt("english") == 1)
        {
            losepanel.SetActive(false);
            englishlosepanel.SetActive(true);
            mainpanel.SetActive(false);
            pausepanel.SetActive(false);
            engtxt.text = powerUpsTrigger.coinsInc.ToString();
            PlayerPrefs.SetInt("english", 0);
            AdsManager.Instance.ShowInterstitial();

        }
       
    }
    public void resumebtm() {
        Time.timeScale = 1;
        AudioListener.volume = 1;
        gamemanager.gamepaused = false;
        pausepanel.SetActive(false);
        mainpanel.SetActive(true);
        PlayerPrefs.SetInt("Sindh", 1);
    }
    public void resumebtmeng() {
        Time.timeScale = 1;
        AudioListener.volume = 1;
        gamemanager.gamepaused = false;
        englishpausepanel.SetActive(false);
        mainpanel.SetActive(true);
        PlayerPrefs.SetInt("english", 1);
    }

    public void replaybtn() {
        Time.timeScale = 1;
        AudioListener.volume = 1;
        Application.LoadLevel(Application.loadedLevel);
        PlayerPrefs.SetInt("Sindh", 1);
    }
    public void replaybtneng() {
        Time.timeScale = 1;
        AudioListener.volume = 1;
        Application.LoadLevel(Application.loadedLevel);
        PlayerPrefs.SetInt("english", 1);
    }

    /// <summary>
    /// Loads the scene at build index 0 and changes neither language flag.
    /// </summary>
    public void Homebtn() {
        Time.timeScale = 1;
        AudioListener.volume = 1;
        Application.LoadLevel(0);
        AdsManager.Instance.ShowInterstitial();

    }
    public void Homebtneng()
    {
        Time.timeScale = 1;
        AudioListener.volume = 1;
        Application.LoadLevel(0);
        AdsManager.Instance.ShowInterstitial();

    }


}
