using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Pages through Images by index and shows one at a time, with a lock overlay and arrows.
/// </summary>
public class Store : MonoBehaviour {

	int index;
	public GameObject right;
	public GameObject left;
	public Text txt;
	public GameObject lvlLock;
	public GameObject NECOINS;
	public GameObject NOCOINS;
	public GameObject[] Images;



	// Use this for initialization
	void Start () {
		NECOINS.SetActive (false);
		index = 0;
		left.SetActive (false);
		lvlLock.SetActive (false);
		Debug.Log ("Level is: " + PlayerPrefs.GetInt ("Progress"));
	}

    

	
// Update is called once per frame
	void Update () {
		// Reapplied every frame, so only Images[index] stays active.
		for (int i = 0; i <= Images.Length - 1; i++) {
			if (i == index)
				Images [i].SetActive (true);
			else
				Images [i].SetActive (false);
		}

	}

	public void StoreNext(){
		txt.text = string.Empty;
		NECOINS.SetActive (false);
		int progressCurrent = PlayerPrefs.GetInt ("Progress");
		// Moving right stops at index 4.
		if (index < 4) {
			index++;

			// The level is locked when index reaches Progress. For example, with Progress 2, index
			// 1 is open and index 2 is locked.
			if (index < progressCurrent) {
				lvlLock.SetActive (false);
			} else {
				lvlLock.SetActive (true);
			}
			// At index 2 only the left arrow shows. Other indexes show both arrows.
			if(index==2)
			{
				left.SetActive(true);
				right.SetActive(false);
			}
			else if(index>=1 || index <= 4)
			{
				left.SetActive(true);
				right.SetActive(true);
			}
			
		}
	}

	public void NotEnoughCoins(){
		NECOINS.SetActive (true);
	}

	public void NotEnoughCoins2(){
		NOCOINS.SetActive (true);
	}
	
	public void StorePrvious(){
		txt.text = string.Empty;
		NECOINS.SetActive (false);
		int progressCurrent = PlayerPrefs.GetInt ("Progress");
		if (index > 0) {
			index--;
			// Moving left locks from Progress on, as moving right does, but index 0 stays open. For
			// example, with Progress 2, index 2 shows the lock.
			if (index > 0 && index >= progressCurrent) {
				lvlLock.SetActive (true);
			} else {
				lvlLock.SetActive (false);
			}
			if(index==0)
			{
				left.SetActive(false);
				right.SetActive(true);
			}
			else if(index>=1 || index <= 5)
			{
				left.SetActive(true);
				right.SetActive(true);
			}
		}
	}

	public void MissionStart(){
		// The lock state comes from lvlLock's visibility set by paging.
		if (lvlLock.activeInHierarchy) {
			txt.text = "Locked....";
		}
		if (!lvlLock.activeInHierarchy) {
			txt.text = "Loading....";

			// Only indexes 0 to 2 load a scene. Each one raises Progress to index+1 when it is
			// lower, so index 1 stores at least 2 and loads Scene2.
			if(index == 0){
				PlayerPrefs.SetInt("Progress", Mathf.Max(1, PlayerPrefs.GetInt("Progress")));
				Debug.Log(index+1 +" level is Loading");
				Application.LoadLevel("Scene1");

			}
			if(index == 1){
				PlayerPrefs.SetInt("Progress", Mathf.Max(2, PlayerPrefs.GetInt("Progress")));
				Debug.Log(index+1 +" level is Loading");
				Application.LoadLevel("Scene2");
			}
			if(index == 2){
				PlayerPrefs.SetInt("Progress", Mathf.Max(3, PlayerPrefs.GetInt("Progress")));
				Debug.Log(index+1 +" level is Loading");
				Application.LoadLevel("Scene3");
			}


			
		}
		
	}
}
