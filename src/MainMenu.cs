/*
 * Plays the attached AudioSource in Awake, then hides the exit prompt and the sound-off button in
 * Start. Its buttons load scene 1, open a web page, pause or resume the music, or quit. Share and
 * the Escape key both switch to the exit prompt by hiding play, more, share and both sound
 * buttons. No and a second Escape undo that.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
	private AudioSource audioSource;
	public GameObject soundONButton;
	public GameObject soundOFFButton;
	public GameObject exitPromptGUI;
	public GameObject share;
	public GameObject more;
	public GameObject play;


	void Awake() {
		//play background music
		audioSource = GetComponent<AudioSource>();
		// Awake runs before Start, so the music is already playing when Start leaves only the
		// sound-on button visible.
		audioSource.Play();
		}
		
		// Use this for initialization
	void Start() {
		print("MainManu");
		exitPromptGUI.SetActive(false);
		soundOFFButton.SetActive(false);
		}
		
		// Click on play button
		public void Play() {
		// Stores 1 under the "banner" key before scene 1 loads.
		PlayerPrefs.SetInt("banner",1);
		Application.LoadLevel(1);
		}
		
		public void Share() {
		print("Share");

		play.active = false;
		more.active = false;
		share.active = false;
		exitPromptGUI.SetActive(true);
		soundONButton.SetActive(false);
		soundOFFButton.SetActive(false);
		}
		
		public void MoreGames() {
		print("More Games");
		Application.OpenURL("https://developer.example/more-games");
		}
		
		public void turnOFFAudio() {
		soundONButton.SetActive(false);
		soundOFFButton.SetActive(true);
		audioSource.Pause();
		}
		
		public void turnONAudio() {
		soundONButton.SetActive(true);
		soundOFFButton.SetActive(false);
		audioSource.Play();
		}
		
		// Update is called once per frame
	void Update() {
		// Escape toggles the exit prompt. Opening it hides all the other buttons. Closing it
		// brings back the sound button that matches the music.
		if (Input.GetKeyDown (KeyCode.Escape)) 
			{
				if (!exitPromptGUI.active)
				{	
					print("quit");
					play.active = false;
					more.active = false;
					share.active = false;
					exitPromptGUI.SetActive(true);
					soundONButton.SetActive(false);
					soundOFFButton.SetActive(false);

				}
			else if (exitPromptGUI.activeSelf) 
				{
					exitPromptGUI.SetActive(false);
					play.active = true;
					more.active = true;
					share.active = true;
					// Reading isPlaying keeps the icon in step with the music: after turnOFFAudio
					// has paused the source, isPlaying is false, so the off button returns.
					soundONButton.SetActive(audioSource.isPlaying);
					soundOFFButton.SetActive(!audioSource.isPlaying);
					
				}
			}
	}
		
		
		public void Yes() {
		Application.Quit();
		}
		
		/// <summary>
		/// Does the same restore as the second Escape in Update, so the two must be changed
		/// together.
		/// </summary>
		public void No() {
		exitPromptGUI.SetActive(false);
		play.active = true;
		more.active = true;
		share.active = true;
		soundONButton.SetActive(audioSource.isPlaying);
		soundOFFButton.SetActive(!audioSource.isPlaying);
		}
}
