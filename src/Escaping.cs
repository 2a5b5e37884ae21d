/*
 * After the player enters the trigger, waits ToWait seconds and then sets the hiding script's
 * escape flag to toenable, once only.
 */
using UnityEngine;

public class Escaping : MonoBehaviour {
	private 	float Time1;
	
	public 	Hiding hide;

	public 	bool Work = true;
	
	public 	float ToWait;
	
	public 	bool w1;
	
	public 	bool toenable = true;
	
	public void Start ()
	{
	}
	
	public 	void Update ()
	{
		if(w1 == true)
		{
			// Time1 counts up only while w1 is set, and is reset once the wait ends.
			Time1 = Time1 + Time.deltaTime;
			if(Time1 > ToWait)
			{
				// Clearing Work stops later trigger entries from starting the wait again.
				Work = false;
				w1 = false;
				Time1 = 0;
				hide.isEscaping = toenable;
			}
		}
	}

	public 	void OnTriggerEnter (Collider other) {
		if (Work == true)
		{
			if (other.tag == "Player")
			{
				w1 = true;
			}
		}
	}

}
