/*
 * Each frame casts a ray along this object's forward axis. While the ray hits a collider tagged
 * "Slender", the noise grain, a sound's volume and the camera zoom all rise. After more than 4
 * seconds of looking, the death animations play and the Slender object is destroyed. Looking away
 * eases the effects back and drains the look timer.
 */
using UnityEngine;
using ImageEffects = UnityStandardAssets.ImageEffects;

[System.Serializable]
public class SlenderLook : MonoBehaviour
{
	public ImageEffects.NoiseAndScratches noise;
	public AudioSource sound;
	public Camera cam;
	public AudioSource hitsound;
	public bool workhit = true;
	public float hittime;
	public Animation FPP;
	public Animation Player;
	public float time1;
	public GameObject Slender;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		RaycastHit hit;
		Ray ray = new Ray(transform.position,transform.forward);
		if(Physics.Raycast(ray, out hit) && hit.collider.tag == "Slender")
		{
			if(workhit == true)
			{
				workhit = false;
				// workhit lets hitsound play once, then stays false until hittime below has
				// counted 10 seconds, so the sting repeats at most about every 10 seconds.
				hitsound.Play();
			}
			time1 += Time.deltaTime;
			if(time1 > 4)
			{
				FPP.Play("death1a");
				Player.Play("death1");
				time1 = 0;
				GameObject.Destroy(Slender);
			}
			// Grain grows by 2 per second up to about 5, volume by 0.2 per second up to 1, and
			// field of view falls by 7 per second toward 40. Looking away moves them back toward
			// 0.1, 0 and 60.
			if(noise.grainIntensityMax < 5)
				noise.grainIntensityMax = noise.grainIntensityMax + Time.deltaTime * 2;
			if(sound.volume < 1)
				sound.volume = sound.volume + Time.deltaTime / 5;
			if(cam.fieldOfView > 40)
				cam.fieldOfView = cam.fieldOfView - Time.deltaTime * 7;
		}
		else
		{
			if(noise.grainIntensityMax > 0.1f)
				noise.grainIntensityMax = noise.grainIntensityMax - Time.deltaTime;
			if(sound.volume > 0)
				sound.volume = sound.volume - Time.deltaTime / 2;
			if(cam.fieldOfView < 60)
				cam.fieldOfView = cam.fieldOfView + Time.deltaTime * 7;
			// time1 decays at the same rate it grows, so a brief glance away only delays death: 3
			// seconds of looking followed by 1 second away leaves 2 seconds.
			if(time1 > 0)
				time1 -= Time.deltaTime;
		}
		if(!workhit)
		{
			if(hittime < 10)
				hittime += Time.deltaTime;
			else
			{
				workhit = true;
				hittime = 0;
			}
		}
	}

	public virtual void Main()
	{
	}
}
