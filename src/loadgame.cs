/*
 * Main schedules Load, which opens the named scene after delay seconds.
 */
using UnityEngine;

public class loadgame : MonoBehaviour {
	public string level = "FourBloods (Level 1)";
	public int delay = 40;
	public void Load () {
		Application.LoadLevel(level);
	}
	public void Main () {
		Invoke("Load", delay);
	}
}
