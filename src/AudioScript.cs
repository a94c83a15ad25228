/*
 * Plays the songs clips one after another, each on its own AudioSource, and draws next and
 * previous buttons. The playSongs coroutine plays the clip at songIndex, waits for its length,
 * then advances. The buttons stop the coroutine and the current source, move songIndex, and set
 * nextSong so Update restarts playback.
 */
using System.Collections;
using UnityEngine;
 
[RequireComponent(typeof(AudioSource))]
public class AudioScript : MonoBehaviour 
{
	public AudioClip engineStartClip;
	public AudioClip engineLoopClip;
	public AudioClip[] songs;
	
	public GUIStyle NextBtnTex;
	public GUIStyle prevBtnTex;
	
	bool nextSong;
	
	int songIndex;
	

	AudioSource[] _sources;
	
	void Awake()
	{
		_sources = new AudioSource[songs.Length];
		for(int i =0;i<songs.Length;i++)
		{
			_sources[i] = gameObject.AddComponent<AudioSource>();
			_sources[i].clip = songs[i];
		}
	}
	void Start ()
	{
	
		// Playback begins with songs[1]; songs[0] is reached only by wrapping or by pressing
		// previous.
		songIndex = 1;
		StartCoroutine(playSongs());
	    
	}
	
	void Update ()
	{

		// Wraps after a next press moves past the last clip, e.g. with 3 songs index 3 becomes 0.
		if(songIndex==songs.Length)
			songIndex=0;
		if(nextSong)
		{
			StartCoroutine(playSongs());
			nextSong= false;
		}
	   
	}
	
	IEnumerator playSongs()
	{
		while(songIndex<=songs.Length)
		{
	     if(songIndex==songs.Length)
		   songIndex =0;
		 Debug.Log("num"+songIndex);
			
		// The required AudioSource holds the clip only so its length can set the wait; the sound
		// itself plays on _sources[songIndex].
		GetComponent<AudioSource>().clip=songs[songIndex];
		_sources[songIndex].Play();
		 _sources[songIndex].volume = 0.5f;
		yield return new WaitForSeconds(GetComponent<AudioSource>().clip.length);
		songIndex++;
		}
		
	}
	
	void OnGUI()
	{
		if(GUI.Button(new Rect(Screen.width*0.87f,Screen.width*0.9f,Screen.width*0.1f,Screen.width*0.1f),string.Empty,NextBtnTex))
		{
			StopAllCoroutines();
			_sources[songIndex].Stop();
			nextSong = true;
			songIndex++;
				Debug.Log("press");
		}
		
		if(GUI.Button(new Rect(Screen.width*0.73f,Screen.width*0.9f,Screen.width*0.1f,Screen.width*0.1f),string.Empty,prevBtnTex))
		{
				StopAllCoroutines();
			_sources[songIndex].Stop();
			nextSong=true;
			
			if(songIndex>0)
				songIndex--;
						Debug.Log("press");
		}
	}
}
