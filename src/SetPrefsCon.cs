/*
 * On start, saves num to PlayerPrefs under the "con" key.
 */
using UnityEngine;

[System.Serializable]
public class SetPrefsCon : MonoBehaviour
{
	public int num;

	public virtual void Start()
	{
		PlayerPrefs.SetInt("con", num);
	}

	public virtual void Main()
	{
	}
}
