/*
 * Resets saved game state each time this component is enabled. It stores the battery from
 * flashlight, sets Life and canamount to 1, and sets every Can flag plus the pistol and lighton
 * flags to 0. It also sets the clock to hours and minutes and stores a random value under "666".
 */
using UnityEngine;

[System.Serializable]
public class SetPrefsStuff : MonoBehaviour
{
	public int hours = 23;
	public int minutes = 56;
	public int flashlight = 350;

	public virtual void OnEnable()
	{
		// flashlight is an int but is stored with SetFloat, so it must be read back with GetFloat.
		PlayerPrefs.SetFloat("Bateria", flashlight);
		PlayerPrefs.SetFloat("Life", 1);
		PlayerPrefs.SetInt("canamount", 1);
		PlayerPrefs.SetInt("Can1", 0);
		PlayerPrefs.SetInt("Can2", 0);
		PlayerPrefs.SetInt("Can3", 0);
		PlayerPrefs.SetInt("Can4", 0);
		PlayerPrefs.SetInt("Can5", 0);
		PlayerPrefs.SetInt("Can6", 0);
		PlayerPrefs.SetInt("Can7", 0);
		PlayerPrefs.SetInt("Can8", 0);
		PlayerPrefs.SetInt("Can9", 0);
		PlayerPrefs.SetInt("Can10", 0);
		PlayerPrefs.SetInt("Can1b", 0);
		PlayerPrefs.SetInt("Can2b", 0);
		PlayerPrefs.SetInt("Can3b", 0);
		PlayerPrefs.SetInt("Can4b", 0);
		PlayerPrefs.SetInt("Can5b", 0);
		PlayerPrefs.SetInt("Can6b", 0);
		PlayerPrefs.SetInt("Can7b", 0);
		PlayerPrefs.SetInt("Can8b", 0);
		PlayerPrefs.SetInt("Can9b", 0);
		PlayerPrefs.SetInt("Can10b", 0);
		PlayerPrefs.SetInt("Can11b", 0);
		PlayerPrefs.SetInt("pistol", 0);
		PlayerPrefs.SetInt("lighton", 0);
		PlayerPrefs.SetInt("hours", hours);
		PlayerPrefs.SetInt("minutes", minutes);
		// Integer Random.Range excludes the upper bound, so the stored value is between 15 and 49.
		PlayerPrefs.SetInt("666", Random.Range(15,50));
	}

	public virtual void Main()
	{
	}
}
