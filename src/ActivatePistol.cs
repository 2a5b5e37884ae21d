/*
 * Activates obj at Start when PlayerPrefs key "pistol" equals 1.
 */
using UnityEngine;

[System.Serializable]
public class ActivatePistol : MonoBehaviour {

	public GameObject obj;
	
	public void Start () {
		if (PlayerPrefs.GetInt("pistol") == 1){
			obj.SetActive (true);
		}
	}
}
