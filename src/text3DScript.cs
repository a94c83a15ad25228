using UnityEngine;

public class text3DScript : MonoBehaviour {
	float time;
	// Use this for initialization
	void Start () {
		// The text lives about 5 seconds from Start.
		time = Time.timeSinceLevelLoad + 5.0f;
	}
	
	// Update is called once per frame
	void Update () {
		// Rises 0.5 units per frame, so its speed follows the frame rate.
		transform.position= new Vector3(transform.position.x,transform.position.y+0.5f,transform.position.z);
		if(time < Time.timeSinceLevelLoad){
			Destroy(this.gameObject);
		}
	}
}
