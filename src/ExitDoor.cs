using UnityEngine;

public class ExitDoor : MonoBehaviour {
	private Animation animation;
	public AnimationClip doorOpen;
	private bool isLocked;

	void Awake(){
		animation = GetComponent<Animation> ();

	}

	// Use this for initialization
	void Start () {
		isLocked = true;
		animation.Stop (doorOpen.name);
	}
	
	// Update is called once per frame
	void Update () {
		// Flipping isLocked makes the door open only once instead of restarting the animation
		// every frame.
		if (isLocked == true && PlayerScript.keysCollected == LevelManager.totalKeys) {
			isLocked = false;
			animation.Play(doorOpen.name);
		}
	}
}
