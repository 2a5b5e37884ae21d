/*
 * When enabled, stores Number1 in PlayerPrefs under the key held in Text and writes a log message.
 */
using UnityEngine;

[System.Serializable]
public class SecretFind : MonoBehaviour
{
	public string Text = string.Empty;
	public int Number1;

	public virtual void OnEnable()
	{
		PlayerPrefs.SetInt(Text, Number1);
		Debug.Log("Ustawiono");
	}

	public virtual void Main()
	{
	}
}
