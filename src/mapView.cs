/*
 * Runs a map-selection screen for maps 0 to 2: index chooses which Images entry Update shows each
 * frame, the arrow methods move index and reset the lock overlay from the saved "Progress" value,
 * and MissionStart either reports the map as locked or raises Progress and loads the map's scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class Mapview : MonoBehaviour
{
	/// <summary>
	/// Selected map, kept between 0 and 2 by the arrow methods.
	/// </summary>
	private int index;
	public GameObject right;
	public GameObject left;
	public Text txt;
	public  GameObject lvlLock;
	public GameObject NECOINS;
	
	// Images of maps gameobjects
	public GameObject[] Images;
	

	void Start()
	{
		NECOINS.SetActive(false);
		index = 0;
		left.SetActive (false);
		lvlLock.SetActive (false);

		Debug.Log ("Level is: " + PlayerPrefs.GetInt ("Progress"));
	}
	
	void Update()
	{
		// Enable one of the image which is active
		for (int i = 0, length = Images.Length; i <= (length - 1); i++) {
			if (i == index) {
				Images [i].SetActive (true);
			} else {
				Images [i].SetActive (false);
			}
		}
		
	}
	
	// Switch to next Component
	public void StoreNext()
	{
		txt.text = string.Empty;
		NECOINS.SetActive(false);
		// An absent "Progress" key reads as 0, which locks maps 1 and 2 on a fresh save.
		int progressCurrent = PlayerPrefs.GetInt ("Progress");
		if (index < 2) {
			index += 1;
			// A map is open only when index < Progress; with Progress 2, index 1 opens and index 2
			// stays locked.
			if (index < progressCurrent){
				lvlLock.SetActive (false);
			}else{
				lvlLock.SetActive (true);
			}
			// Index 2 is the end, so the right arrow hides; index 1 shows both arrows.
			if(index==2){
				left.SetActive (true);
				right.SetActive (false);
			}
			else if(index >= 1 || index <= 2) {
				left.SetActive (true);
				right.SetActive (true);
			}

		}
		
	}
	
	public void NotEnoughCoins() {
		NECOINS.SetActive(true);
	}
	// Switch to Prvious Component
	public void StorePrvious()
	{
		txt.text = string.Empty;
		NECOINS.SetActive(false);
		int progressCurrent = PlayerPrefs.GetInt ("Progress");
		if (index > 0) {
			index -= 1;
			// Map 0 is never locked; other maps follow the index < Progress rule from StoreNext.
			if(index > 0 && index >= progressCurrent){
				lvlLock.SetActive (true);
			}else{
				lvlLock.SetActive (false);
			}
			if(index==0){
				left.SetActive (false);
				right.SetActive (true);
			}
			else if(index >=1 || index<=5) {
				left.SetActive (true);
				right.SetActive (true);
			}
		}
		
	}
	public void MissionStart()
	{

		// The overlay as set by the last arrow press decides the outcome; Start leaves it hidden,
		// so map 0 can always start.
		if (lvlLock.activeInHierarchy) {
			txt.text = "Locked....";
		}
		
		if (!lvlLock.activeInHierarchy) {
			txt.text = "Loading....";
			
			// Raises progress to index + 1 before loading the scene, never lowers it. For example,
			// index 0 on a fresh save stores 1.
			if(index==0){
				PlayerPrefs.SetInt("Progress",Mathf.Max(1, PlayerPrefs.GetInt("Progress")));
				Debug.Log (index+1+" level is Loading");
				Application.LoadLevel ("Scene1");
			}
			if(index==1){
				PlayerPrefs.SetInt("Progress",Mathf.Max(2, PlayerPrefs.GetInt("Progress")));
				Debug.Log (index+1+" level is Loading");
				Application.LoadLevel ("Scene2");
			}
			if(index==2){
				PlayerPrefs.SetInt("Progress",Mathf.Max(3, PlayerPrefs.GetInt("Progress")));
				Debug.Log (index+1+" level is Loading");
				Application.LoadLevel ("Scene3");
			}
			if(index==3){
				PlayerPrefs.SetInt("Progress",Mathf.Max(4, PlayerPrefs.GetInt("Progress")));
				Debug.Log (index+1+" level is Loading");
				Application.LoadLevel ("Scene4");
			}
			if(index==4){
				PlayerPrefs.SetInt("Progress",Mathf.Max(5, PlayerPrefs.GetInt("Progress")));
				Debug.Log (index+1+" level is Loading");
				Application.LoadLevel ("Scene5");
			}
			if(index==5){
				PlayerPrefs.SetInt("Progress",Mathf.Max(6, PlayerPrefs.GetInt("Progress")));
				Debug.Log (index+1+" level is Loading");
				Application.LoadLevel ("Scene7");
			}
			
		}
	}
}
