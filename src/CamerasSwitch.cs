/*
 * F toggles a set of extra cameras on or off and turns player control off or on to match. While
 * they are on, T steps through the cameras.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

public class CamerasSwitch : MonoBehaviour {
	public 	GameObject[] cams;
	public 	bool ison = false;
	public 	FirstPersonController playero;
	public 	Camera playercam;
	public 	int valu1;
	public 	Animation col;

	public void Start() {
	} 
 
	/// <summary>
	/// Reads ison after Update has flipped it. Turning off hides the first three cameras, so cams
	/// needs at least three entries.
	/// </summary>
	public void Cameras () {
		if(ison == true)
		{
			cams[0].SetActive(true);
			playero.enabled = false;
			col.Play ("BoxCol1");
		}
		if(ison == false)
		{
			cams[0].SetActive(false);
			cams[1].SetActive(false);
			cams[2].SetActive(false);
			
			playero.enabled = true;
			col.Play ("BoxCol2");
		}
	}
 
	public void Update () {
		if (Input.GetKeyDown("f")) {
			ison = !ison;
			Cameras();
		}
		if (ison == true && Input.GetKeyDown("t")) {
			// Every camera is hidden first so that only the chosen one stays active.
			foreach (GameObject cam in cams) {cam.SetActive(false);
			}
			// Wraps valu1 so the cameras cycle through indices 0, 1 and 2. From 2, valu1 becomes
			// -1 and then 0 after the add; from 0 it becomes 1.
			if(valu1 == 2)
			{
			valu1 = -1;
			}
			valu1 = valu1 + 1;
			cams[valu1].SetActive(true);
		}
	}
}
