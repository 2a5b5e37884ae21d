/*
 * Pressing Space or Escape destroys destroy1 and plays the skip1 animation on anim.
 */
using UnityEngine;

[System.Serializable]
public class SkipMenu : MonoBehaviour
{
	public Animation anim;
	public GameObject destroy1;

	public virtual void Update()
	{
		if(Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.Escape))
		{
			// This runs on every such key press, not only the first.
			GameObject.Destroy(destroy1);
			anim.Play("skip1");
		}
	}

	public virtual void Main()
	{
	}
}
