using UnityEngine;

public class CarControllerScript : MonoBehaviour {

	public GameObject[] cars;
	// Use this for initialization
	void Start () {
	
		// Only the car whose index equals the saved "EnableCar" stays active. A missing key reads
		// 0, so the first car is shown.
		for (int i=0;i<cars.Length;i++ ){
			if(PlayerPrefs.GetInt("EnableCar")==i){
				cars[i].SetActive(true);
			}
			else{
				cars[i].SetActive(false);
				}
		}
	}
	
	// Update is called once per frame
	void Update () {

	}
}
