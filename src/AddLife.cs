/*
 * On each enable, subtracts amount from LifeScript.LifePoints, calls Checky, and saves the result
 * under PlayerPrefs key "Life".
 */
using UnityEngine;

[System.Serializable]
public class AddLife : MonoBehaviour {

	public LifeCamera LifeScript;
	public int amount = 20;
	
	public void OnEnable ()
	{
		LifeScript.LifePoints = LifeScript.LifePoints - amount;
		LifeScript.Checky();
		PlayerPrefs.SetFloat("Life", LifeScript.LifePoints);
	}
}
