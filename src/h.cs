/*
 * After the Menu component reports startmenu as false, the first press of W, A, S or D sets this
 * object's local z to -0.25 and clears working, so the move happens only once.
 */
using UnityEngine;

[System.Serializable]
public class h : MonoBehaviour
{
	public bool working = true;
	public GameObject menu1;

	public virtual void Start()
	{
		menu1 = GameObject.FindGameObjectWithTag("Menu");
	}

	public virtual void Update()
	{
		// The nested if checks the keys only while working is set and the start menu is off.
		if(working == true && menu1.GetComponent<Menu>().startmenu == false)
		if(Input.GetKeyDown(KeyCode.W) || Input.GetKeyDown(KeyCode.S) || Input.GetKeyDown(KeyCode.D) || Input.GetKeyDown(KeyCode.A))
		{
			Vector3 position = transform.localPosition;
			position.z = -0.25f;
			transform.localPosition = position;
			working = false;
		}
	}

	public virtual void Main()
	{
	}
}
