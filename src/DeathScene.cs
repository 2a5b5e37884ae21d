/*
 * Handles the death screen. In hardcore mode it clears progress and returns to the menu; otherwise
 * two methods play the retry or leave camera animations.
 */
using UnityEngine;

public class DeathScene : MonoBehaviour {
	public 	Animation Cam;
	public 	GameObject one;
	public 	GameObject two;

	public void Start () {
		if(PlayerPrefs.GetInt("Hardcore") == 1)
		{
			// Setting "con" to 0 matches no value in Contin, so loading a saved game then loads no
			// floor.
			PlayerPrefs.SetInt("con", 0);
			Application.LoadLevel("Menu");
		}
	}
	
	public void TryAgain(){
		Cam.Play("loadlevel");
		// Both actions hide and lock the cursor again for gameplay.
		Cursor.visible = false;
		Cursor.lockState = CursorLockMode.Locked;
	}
	public void Leave(){
		Cam.Play("leaf");
		Cursor.visible = false;
		Cursor.lockState = CursorLockMode.Locked;
	}
}
