/*
 * Collectible key that spins each physics step. On keyCollected it plays its particles and sound,
 * hides its mesh and effect children, disables its collider and destroys itself two seconds later.
 * The shared key count rises only in OnDestroy, so it lags pickup by those two seconds.
 */
using UnityEngine;

public class Key : MonoBehaviour {

	public ParticleSystem keyFound;
	private AudioSource audioSource;
	public AudioClip keyCollectionClip;
	void Awake(){
		gameObject.tag = Tags.keyTag;
		audioSource = GetComponent<AudioSource> ();
	}

	// Use this for initialization
	void Start () {
		keyFound.Stop ();
		audioSource.clip = keyCollectionClip;
	}

	public void keyCollected(){
		keyFound.Play ();
		audioSource.Play ();
		transform.FindChild ("GoldenKey").gameObject.SetActive (false);
		transform.FindChild ("ShinyItemFX").gameObject.SetActive (false);
	
		transform.GetComponent<BoxCollider> ().enabled = false;
		Destroy (this.gameObject, 2f);
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		transform.Rotate (new Vector3 (0f, Time.deltaTime * 360f, 0f));
	}

	void OnDestroy(){
		PlayerScript.keysCollected ++;
	}
}
