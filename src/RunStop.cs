/*
 * Swaps between the Run and Idle objects: entering a collider tagged "Reached" shows Idle and
 * hides Run, and leaving it does the reverse.
 */
using UnityEngine;

[System.Serializable]
public class RunStop : MonoBehaviour
{
	public GameObject Run;
	public GameObject Idle;

	public virtual void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Reached")
		{
			Run.SetActive(false);
			Idle.SetActive(true);
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if(other.tag == "Reached")
		{
			Run.SetActive(true);
			Idle.SetActive(false);
		}
	}

	public virtual void Main()
	{
	}
}
