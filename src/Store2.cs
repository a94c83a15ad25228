/*
 * Drives a five-page store picker. StoreNext and StorePrvious move an index between 0 and 4, and
 * Update shows only the matching Images entry each frame. Each move clears the text, hides NECOINS
 * and sets lvlLock by comparing the index with "Progress" in PlayerPrefs. NotEnoughCoins and
 * NotEnoughCoins2 reveal two separate message objects. MissionStart only acts when lvlLock is
 * inactive: it stores max(index + 1, Progress) and loads a scene picked by the index.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Store2 : MonoBehaviour
{
	/// <summary>
	/// Page position, starting at 0; the methods keep it within 0..4.
	/// </summary>
	private int index;
	public GameObject right,left;
	public Text txt;
	public GameObject lvlLock;
	public GameObject NECOINS;
	/// <summary>
	/// Second message object. NotEnoughCoins2 shows it, but unlike NECOINS no method here hides it,
	/// so it stays visible across page changes.
	/// </summary>
	public GameObject NOCOINS;
	public GameObject[] Images;
	// Use this for initialization
	void Start ()
	{
		NECOINS.SetActive(false);
		index = 0;
		left.SetActive(false);
		lvlLock.SetActive(false);
		Debug.Log("Level is: "+ PlayerPrefs.GetInt("Progress"));
	}

	void Update()
	{
		for(int i=0;i<=Images.Length-1;i++)
		{
			if (i == index)
			{
				Images[i].SetActive(true);
			}
			else
			{
				Images[i].SetActive(false);
			}
			

	
		}
	}
	public void StoreNext()
	{
		txt.text = string.Empty;
		NECOINS.SetActive(false);
		int pro = PlayerPrefs.GetInt("Progress");
		// Pages run 0 to 4; right is hidden at 4 and left at 0.
		if(index<4)
		{
			index++;
			// With Progress 3, moving to page 3 locks it (3 < 3 fails), while pages 1 and 2 stay
			// open.
			if(index<pro)
			{
				lvlLock.SetActive(false);
			}
			else
			{
				lvlLock.SetActive(true);
			}

			
			if(index == 4)
			{
				left.SetActive(true);
				right.SetActive(false);
			}
				
			else
			{
				if(index >= 1 || index <= 4)
				{
					left.SetActive(true);
					right.SetActive(true);
				}
					
			}
					
			
		}
	}
	public void NotEnoughCoins()
	{
		NECOINS.SetActive(true);
	}
	public void NotEnoughCoins2()
	{
		NOCOINS.SetActive(true);
	}
	
	public void StorePrvious()
	{
		txt.text = string.Empty;
		NECOINS.SetActive(false);
		int pro = PlayerPrefs.GetInt("Progress");
		if(index>0)
		{
			index--;
			// The index > 0 test keeps page 0 unlocked even when Progress is 0.
			if(index>0 && index>=pro)
			{
				lvlLock.SetActive(true);
			}
			else
			{
				lvlLock.SetActive(false);
			}

			
			if(index == 0)
			{
				left.SetActive(false);
				right.SetActive(true);
			}
				
			else
			{
				
				if(index >= 1 || index <= 5)
				{
					left.SetActive(true);
					right.SetActive(true);
				}
			}
					
			
		}
	}

	public void MissionStart()
	{
		if(lvlLock.activeInHierarchy == true)
			{
				txt.text = "Locked....";
			}
		if(lvlLock.activeInHierarchy == false)
		{
			txt.text = "Loading....";

			// Starting page 1 with Progress 0 saves 2, which opens pages 0 and 1 for later
			// navigation.
			if(index == 0)
			{
				// Progress becomes index + 1 only when it was lower.
				PlayerPrefs.SetInt("Progress" , Mathf.Max(1, PlayerPrefs.GetInt("Progress")));
				Debug.Log(index+1 +" level is Loading");
				Application.LoadLevel("Scene1");
			}
			if(index == 1)
			{
				PlayerPrefs.SetInt("Progress" , Mathf.Max(2, PlayerPrefs.GetInt("Progress")));
				Debug.Log(index+1 +" level is Loading");
				Application.LoadLevel("Scene2");
			}
			if(index == 2)
			{
				PlayerPrefs.SetInt("Progress" , Mathf.Max(3, PlayerPrefs.GetInt("Progress")));
				Debug.Log(index+1 +" level is Loading");
				Application.LoadLevel("Scene3");
			}
			if(index == 3)
			{
				PlayerPrefs.SetInt("Progress" , Mathf.Max(4, PlayerPrefs.GetInt("Progress")));
				Debug.Log(index+1 +" level is Loading");
				Application.LoadLevel("Scene4");
			}
			if(index == 4)
			{
				PlayerPrefs.SetInt("Progress" , Mathf.Max(5, PlayerPrefs.GetInt("Progress")));
				Debug.Log(index+1 +" level is Loading");
				Application.LoadLevel("Scene5");
			}
			if(index == 5)
			{
				PlayerPrefs.SetInt("Progress" , Mathf.Max(6, PlayerPrefs.GetInt("Progress")));
				Debug.Log(index+1 +" level is Loading");
				Application.LoadLevel("Scene7");
			}
		}
	}

}
