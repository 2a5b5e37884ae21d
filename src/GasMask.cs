/*
 * Pressing G puts the gas mask on or takes it off, playing its animation, toggling an object and
 * the depth-of-field effect.
 */
using UnityEngine;

public class GasMask : MonoBehaviour {
	public bool ison = false;
	public Animation mask;
	public 	GameObject obj;
	public 	UnityStandardAssets.ImageEffects.DepthOfField depth;
	
	public 	void Wear () {
		// Wear acts on ison as it is before the toggle in Update. Calling Wear from anywhere else
		// does not flip ison, so the next G press repeats the same action.
		if (ison == false)
		{
			mask.Play("PutOnGas");
			obj.SetActive(true);
			depth.enabled = true;
		}
		else
		{
			mask.Play("PutDownGas");
			obj.SetActive(false);
			depth.enabled = false;
		}
	}
	
	public 	void Update () {
		if (Input.GetKeyDown("g")) {
			Wear();
			ison = !ison;
		}
	}
}
