/*
 * Every 20 seconds plays a clip from funny as a one-shot: NowPlay sets play, and Update then plays
 * the next clip and restarts the wait.
 */
using UnityEngine;
using System.Collections;

[RequireComponent (typeof(AudioSource))]
public class FunnySOunds : MonoBehaviour {
	public AudioClip[] funny; 
	AudioSource source;
	int i;
	bool play = false;
	// Use this for initialization
	void Start () 
	{
		i = 0;
		play = false;
		source = GetComponent<AudioSource>();
		StartCoroutine(NowPlay());
	}
	
	// Update is called once per frame
	void Update () 
	{
	if(play)
	{
		play = false;
		StopAllCoroutines();
		// The index advances before playing, so the first clip heard is funny[1], and the order
		// then runs 2, 3, 0, 1.
		i++;
		if (i == 4)
		i = 0;
		source.PlayOneShot(funny[i]);
		StartCoroutine(NowPlay());
	}
	}
	IEnumerator NowPlay()
	{
		yield return new WaitForSeconds(20);
		play = true;
	}
}
