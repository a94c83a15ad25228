using UnityEngine;

public class CoinsMagnet : MonoBehaviour {

	private GameObject player;
	// Use this for initialization
	void Start () {
		player = GameObject.Find ("Car");
	}
	
	// Update is called once per frame
	void Update () {

		// While the magnet is on, a coin farther than 5 units moves at most 1 unit per frame
		// toward the car.
		if (powerUpsTrigger.magnet && Vector3.Distance (player.transform.position, transform.position) > 5) {
			transform.position=Vector3.MoveTowards(transform.position,player.transform.position,1);
		}
		
	}
}
