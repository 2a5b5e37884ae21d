/*
 * Hides the mesh of every object tagged "Wall" at start, shows a wall only while it stays inside
 * this object's trigger, and hides it again when it leaves.
 */
using UnityEngine;

[System.Serializable]
public class Sciany : MonoBehaviour
{
	public virtual void Start()
	{
		// FindGameObjectsWithTag returns only active objects, so walls that are inactive at start
		// keep their renderer state.
		GameObject[] gos = GameObject.FindGameObjectsWithTag("Wall");
		for(int x = 0; x < gos.Length; x++)
		{
			gos[x].GetComponent<MeshRenderer>().enabled = false;
		}
	}

	public virtual void OnTriggerStay(Collider collider)
	{
		if(collider.tag == "Wall")
			collider.GetComponent<MeshRenderer>().enabled = true;
	}

	public virtual void OnTriggerExit(Collider collider)
	{
		if(collider.tag == "Wall")
			collider.GetComponent<MeshRenderer>().enabled = false;
	}

	public virtual void Main()
	{
	}
}
