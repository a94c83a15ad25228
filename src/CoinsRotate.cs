/*
 * Spins a coin each physics step and, while powerUpsTrigger.magnet is set, pulls it toward the
 * Car's particlePoint when it is within 100 units.
 */
using UnityEngine;

public class CoinsRotate : MonoBehaviour {
	
	
	
	private GameObject player;
	void Start(){
		player = GameObject.Find ("Car");
	}
	
	void FixedUpdate ()
	{

		transform.Rotate (0, 6.5f, 0);


		
		if (powerUpsTrigger.magnet && Vector3.Distance(player.transform.position,transform.position)< 100) {
			transform.position=Vector3.MoveTowards(transform.position,player.transform.FindChild("particlePoint").position,3);
		}
	}
}
