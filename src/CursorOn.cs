/*
 * Shows the mouse cursor and releases its lock once, when the object starts.
 */
using UnityEngine;

public class CursorOn : MonoBehaviour {

	public void Start () {
	Cursor.visible = true;
	Cursor.lockState = CursorLockMode.None;
	}
	
	public void Update () {
	
	}
}
