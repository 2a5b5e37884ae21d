/*
 * At start, shows one of nine objects for each saved secret whose PlayerPrefs value is 2.
 */
using UnityEngine;

public class CountSecrets : MonoBehaviour {
	public 	GameObject stat1;
	public 	GameObject stat2;
	public 	GameObject stat3;
	public 	GameObject stat4;
	public 	GameObject stat5;
	public 	GameObject stat6;
	public 	GameObject stat7;
	public 	GameObject stat8;
	public 	GameObject stat9;
	
	public void Start () {
		// A missing key reads as 0, so a secret that was never saved stays hidden.
		if(PlayerPrefs.GetInt("secret1")== 2)
		{stat1.SetActive(true);}
		
		if(PlayerPrefs.GetInt("secret2")== 2)
		{stat2.SetActive(true);}
		
		if(PlayerPrefs.GetInt("secret3")== 2)
		{stat3.SetActive(true);}
		
		if(PlayerPrefs.GetInt("secret4")== 2)
		{stat4.SetActive(true);}
		
		if(PlayerPrefs.GetInt("secret5")== 2)
		{stat5.SetActive(true);}
		
		if(PlayerPrefs.GetInt("secret6")== 2)
		{stat6.SetActive(true);}
		
		if(PlayerPrefs.GetInt("secret7")== 2)
		{stat7.SetActive(true);}
		
		if(PlayerPrefs.GetInt("secret8")== 2)
		{stat8.SetActive(true);}
		
		// The same value of 2 applies to all nine keys, secret1 to secret9.
		if(PlayerPrefs.GetInt("secret9")== 2)
		{stat9.SetActive(true);}		
	}
	
	public void Update () {
	}
	
	
}
