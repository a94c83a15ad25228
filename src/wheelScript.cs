using UnityEngine;

public class wheelScript : MonoBehaviour {
	public Transform[] wheels;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		foreach (Transform wheel in wheels) {
			// The spin per frame scales with the parent's speed. At 2 units/s each wheel turns
			// 1000 degrees about x.
			wheel.transform.Rotate (transform.parent.GetComponent<Rigidbody>().velocity.magnitude*500 ,0, 0);
		}
	}
}
