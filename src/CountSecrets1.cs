/*
 * At start, shows the entry in stats for each second-story secret saved with the value 1.
 */
using UnityEngine;

public class CountSecrets1 : MonoBehaviour {
	public 	GameObject[] stats;
	
	public void Start () {
	// Each key StoryNSecretN maps to stats[N-1], so the array needs at least eight entries.
	if(PlayerPrefs.GetInt("Story2Secret1")== 1)
		{stats[0].SetActive(true);}
		
		if(PlayerPrefs.GetInt("Story2Secret2")== 1)
		{stats[1].SetActive(true);}
		
		if(PlayerPrefs.GetInt("Story2Secret3")== 1)
		{stats[2].SetActive(true);}
		
		if(PlayerPrefs.GetInt("Story2Secret4")== 1)
		{stats[3].SetActive(true);}
		
		
		if(PlayerPrefs.GetInt("Story2Secret5")== 1)
		{stats[4].SetActive(true);}
		
		if(PlayerPrefs.GetInt("Story2Secret6")== 1)
		{stats[5].SetActive(true);}
		
		if(PlayerPrefs.GetInt("Story2Secret7")== 1)
		{stats[6].SetActive(true);}
		
		// A key that was never saved reads as 0 and leaves its entry unchanged.
		if(PlayerPrefs.GetInt("Story2Secret8")== 1)
		{stats[7].SetActive(true);}	
	}
}
