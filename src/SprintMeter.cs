/*
 * Limits sprinting with timers. Holding W and Left Shift while cansprint is set and Hide is not
 * hiding counts time1 up. Once time1 exceeds RunTime, sprinting stops: run speed drops to tiredRun
 * and time2 counts up until, past 6 seconds, sprinting returns at speed 6. Ready restores
 * sprinting at once and sets runtime1, which raises RunTime to 20 for 20 seconds. While sprinting,
 * a camera pitch of 20 or more clamps mouse look and turns off Life.smoothy; releasing the keys
 * restores both.
 */
using UnityEngine;
using FirstPerson = UnityStandardAssets.Characters.FirstPerson;

[System.Serializable]
public class SprintMeter : MonoBehaviour
{
	public float amount = 10f;
	public float time1;
	public float time2;
	public bool cansprint;
	public Hiding Hide;
	public AudioSource sound;
	public FirstPerson.FirstPersonController FPSControl;
	public GameObject bar;
	public float RunTime = 8f;
	public bool setruntimeto8 = true;
	public LifeCamera Life;
	public float tiredRun = 4.25f;
	public float rotation;
	public GameObject CamObj;
	public float RuntimeTime;
	public bool runtime1;

	public virtual void Start()
	{
		FPSControl.m_WalkSpeed = 3.5f;
		FPSControl.m_RunSpeed = 6;
		if(setruntimeto8 == true)
			RunTime = 8;
	}

	public virtual void Ready()
	{
		cansprint = true;
		time2 = 0;
		time1 = 0;
		if(!Hide.ishiding)
			FPSControl.m_RunSpeed = 6;
		runtime1 = true;
	}

	public virtual void Update()
	{
		// localRotation.x is a quaternion component, not an angle in degrees, so a rotation of 20
		// means a component value of 0.2.
		rotation = CamObj.transform.localRotation.x * 100;
		if(amount > 10)
			amount = 10;
		if(runtime1 == true)
		{
			RuntimeTime += Time.deltaTime;
			RunTime = 20;
			if(RuntimeTime > 20)
			{
				runtime1 = false;
				RunTime = 8;
				RuntimeTime = 0;
			}
		}
		if(Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.LeftShift))
		{
			if(cansprint == true && !Hide.ishiding)
			{
				time1 += Time.deltaTime;
				amount -= Time.deltaTime / 2;
				if(rotation >= 20)
				{
					Life.smoothy = false;
					FPSControl.m_MouseLook.smooth = true;
					FPSControl.m_MouseLook.MaximumX = 20;
				}
				else
					FPSControl.m_MouseLook.smooth = false;
				if(Hide.isEscaping == true)
				{
					time1 = 0;
					cansprint = true;
				}
			}
			time2 -= Time.deltaTime / 2;
		}
		else
		{
			Life.smoothy = true;
			amount += Time.deltaTime / 2;
			time1 -= Time.deltaTime;
			FPSControl.m_MouseLook.MaximumX = 90;
		}
		if(time1 <= 0)
			time1 = 0;
		if(time2 <= 0)
			time2 = 0;
		if(time1 > RunTime)
		{
			time1 = 0;
			cansprint = false;
		}
		if(cansprint == false)
		{
			time2 += Time.deltaTime;
			if(!Hide.ishiding)
				FPSControl.m_RunSpeed = tiredRun;
		}
		if(time2 > 6)
		{
			cansprint = true;
			time2 = 0;
			time1 = 0;
			if(!Hide.ishiding)
				FPSControl.m_RunSpeed = 6;
		}
	}

	public virtual void Main()
	{
	}
}
