/*
 * Sends the NavMeshAgent once to where dest is at start.
 */
using UnityEngine;

public class Destanation : MonoBehaviour {
	public 	NavMeshAgent nav;
	public 	Transform dest;
	
	public void Start () {
		// If dest moves later, the agent does not follow it.
		nav.destination = dest.transform.position;
	}
}
