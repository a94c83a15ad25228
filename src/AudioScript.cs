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
	
	int num;
	

	AudioSource[] _sources;
	
	void Awake()
	{
		// One AudioSource per song, each holding its own clip; songs must be filled before Awake.
		_sources = new AudioSource[songs.Length];
		for(int i =0;i<songs.Length;i++)
		{
			_sources[i] = gameObject.AddComponent<AudioSource>();
			_sources[i].clip = songs[i];
		}
	}
	void Start ()
	{
	
		num = 1;
		StartCoroutine(playSongs());
	    
	}
	
	void Update ()
	{

		if(num==songs.Length)
			num=0;
		if(nextSong)
		{
			StartCoroutine(playSongs());
			nextSong= false;
		}
	   
	}
	
	IEnumerator playSongs()
	{
		while(num<=songs.Length)
		{
	     if(num==songs.Length)
		   num =0;
		 Debug.Log("num"+num);
			
		// The required source only gives the clip length for the wait; the sound comes from
		// _sources.
		GetComponent<AudioSource>().clip=songs[num];
		_sources[num].Play();
		 _sources[num].volume = 0.5f;
		yield return new WaitForSeconds(GetComponent<AudioSource>().clip.length);
		num++;
		}
		
	}
	
	void OnGUI()
	{
		if(GUI.Button(new Rect(Screen.width*0.87f,Screen.width*0.9f,Screen.width*0.1f,Screen.width*0.1f),string.Empty,NextBtnTex))
		{
			StopAllCoroutines();
			_sources[num].Stop();
			nextSong = true;
			num++;
				Debug.Log("press");
		}
		
		if(GUI.Button(new Rect(Screen.width*0.73f,Screen.width*0.9f,Screen.width*0.1f,Screen.width*0.1f),string.Empty,prevBtnTex))
		{
				StopAllCoroutines();
			_sources[num].Stop();
			nextSong=true;
			
			// Previous stops at the first song instead of wrapping to the last.
			if(num>0)
				num--;
						Debug.Log("press");
		}
	}
}
