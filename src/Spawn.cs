/*
 * Each time this component is enabled, creates a copy of ragdoll at this object's position and
 * rotation.
 */
using UnityEngine;

[System.Serializable]
public class Spawn : MonoBehaviour
{
	public GameObject ragdoll;

	public virtual void Start()
	{
	}

	public virtual void OnEnable()
	{
		Object.Instantiate(ragdoll, gameObject.transform.position, gameObject.transform.rotation);
	}

	public virtual void Main()
	{
	}
}
