/*
 * Reply1 hides the reply button, shows the player's message and starts a timer. Thirty seconds
 * later, Update plays the phonesms animation and shows the Reply object.
 */
using UnityEngine;

[System.Serializable]
public class ReplySystem : MonoBehaviour
{
	public GameObject ReplyButton;
	public GameObject textMy;
	public GameObject Reply;
	public Animation messageobj;
	public bool goahead;
	public float timer1;

	public virtual void Reply1()
	{
		ReplyButton.SetActive(false);
		textMy.SetActive(true);
		goahead = true;
	}

	public virtual void Update()
	{
		if(goahead == true)
		{
			timer1 += Time.deltaTime;
			if(timer1 > 30)
			{
				// goahead is cleared, so the incoming reply appears once for each Reply1 call.
				goahead = false;
				timer1 = 0;
				messageobj.Play("phonesms");
				Reply.SetActive(true);
			}
		}
	}

	public virtual void Main()
	{
	}
}
