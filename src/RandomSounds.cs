/*
 * At random intervals of 20 to 159 seconds, plays one of the first two AudioSources in sounds at a
 * random volume, then picks a new interval.
 */
using UnityEngine;

[System.Serializable]
public class RandomSounds : MonoBehaviour
{
	public AudioSource[] sounds;
	public int ran;
	public int ran2;
	public float volran;
	public float tm;

	public virtual void Start()
	{
		ran2 = Random.Range(20,160);
	}

	public virtual void Update()
	{
		tm += Time.deltaTime;
		if(tm > ran2)
		{
			tm = 0;
			ran2 = Random.Range(20,160);
			// Integer Random.Range excludes the upper bound, so ran is 0 or 1.
			ran = Random.Range(0, 2);
			volran = Random.Range(0.02f,0.4f);
			sounds[ran].volume = volran;
			sounds[ran].Play();
		}
	}

	public virtual void Main()
	{
	}
}
