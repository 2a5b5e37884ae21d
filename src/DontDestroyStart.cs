/*
 * Keeps this object alive when a new scene loads, instead of letting Unity destroy it.
 */
using UnityEngine;

public class DontDestroyStart : MonoBehaviour {

	public 	void Awake () {
		DontDestroyOnLoad (transform.gameObject);
		}
}
