/*
 * Destroys the referenced object as soon as this component starts.
 */
using UnityEngine;

public class DevLog : MonoBehaviour {
	public 	GameObject me;
	
	public void Start () 
	{
	Destroy(me);
	}
	
	}
