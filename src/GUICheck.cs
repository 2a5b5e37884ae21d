/*
 * One second after start, hides every active object tagged "gui" when the saved "gui" setting is
 * 2.
 */
using UnityEngine;
using System.Collections;

public class GUICheck : MonoBehaviour {
	public 	GameObject[] obs;
	
	public IEnumerator Start () {
	// Waiting a second means objects that become active in that time are also found.
	yield return new WaitForSeconds (1);
	
	// The tag search finds only objects active at this moment.
	obs = GameObject.FindGameObjectsWithTag("gui");
	if(PlayerPrefs.GetInt("gui") == 2)
		{
			foreach (GameObject GUI in obs)
			{
			GUI.SetActive(false);
			}
		}
	}
}
