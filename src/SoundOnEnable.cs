/*
 * Plays the assigned AudioSource each time this component is enabled.
 */
using UnityEngine;

[System.Serializable]
public class SoundOnEnable : MonoBehaviour
{
	public AudioSource sound;

	public virtual void OnEnable()
	{
		sound.Play();
	}

	public virtual void Main()
	{
	}
}
