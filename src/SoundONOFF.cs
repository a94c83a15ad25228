/*
 * Plays the clips one after another with PlayOneShot, using a coroutine that waits for each clip's
 * length and then calls Next. Next and Previous stop playback and set change, so Update starts the
 * new clip on the next frame. The sound buttons turn the Main Camera's AudioListener on or off and
 * store "soundOff" as 1 or 0.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(AudioSource))]
public class SoundONOFF : MonoBehaviour {

	public AudioClip[] clip;
	public AudioClip tabdeeli;
	public GameObject SoundON;
	public GameObject SoundOff;
	int i;
	bool change;
	private AudioSource source;

	// Use this for initialization
	void Start () {
		// In scene 0, the Main Camera's own AudioSource is disabled so that it does not play
		// alongside these clips.
		if (Application.loadedLevel == 0) {
			GameObject.Find ("Main Camera").GetComponent<AudioSource> ().enabled = false;
		}
		i = 0;
		source = this.gameObject.GetComponent<AudioSource> ();
		SoundON.SetActive (false);
		SoundOff.SetActive (true);
		source.PlayOneShot (clip [i]);
		StartCoroutine (PlayeNext (clip[i].length));
	}

	void Update(){
		if (change == true) {
			change = false;
			source.PlayOneShot (clip [i]);
			StartCoroutine (PlayeNext (clip[i].length));
		}
	
	}

	public void OffSound(){
		PlayerPrefs.SetInt ("soundOff", 1);
		GameObject.Find ("Main Camera").GetComponent<AudioListener> ().enabled = false;
		SoundOff.SetActive (false);
		SoundON.SetActive (true);

	}
	public void OnSound(){
		PlayerPrefs.SetInt ("soundOff", 0);
		GameObject.Find ("Main Camera").GetComponent<AudioListener> ().enabled = true;
		SoundON.SetActive (false);
		SoundOff.SetActive (true);
	}

	public void Next(){
		source.Stop ();
		StopAllCoroutines ();
		if (i < clip.Length) {
			i++;
			// Index 13 wraps to 0, so after clip 12 playback returns to clip 0.
			if (i == 13) {
				i=0;
			}
			change = true;
		}
	}

	public void Previous(){
		source.Stop ();
		if (i > 0) {
			i--;
			change = true;
			StopAllCoroutines ();
		}
	}

	IEnumerator PlayeNext( float time){
		yield return new WaitForSeconds (time);
		Next ();
	}
}
