/*
 * Makes this object jump to where the player was. For a random 5 to min seconds it records the
 * player's local x and z, then stops recording. After a further random 2 to 9 seconds it moves
 * itself to the last recorded x and z, keeping its own y. The cycle then repeats.
 */
using UnityEngine;

[System.Serializable]
public class Slender : MonoBehaviour
{
	public Transform Player;
	public float playerX;
	public float playerZ;
	public float time1;
	public float time2;
	public bool savelocation = true;
	public float min = 20;
	public float spawntime;
	public float spawntime1;
	public bool spawnstart;

	public virtual void Start()
	{
		Random1();
	}

	public virtual void Random1()
	{
		time1 = Random.Range(5, min);
	}

	public virtual void Random2()
	{
		spawntime = Random.Range(2, 10);
	}

	public virtual void Update()
	{
		if(savelocation == true)
		{
			playerX = Player.localPosition.x;
			playerZ = Player.localPosition.z;
			time2 += Time.deltaTime;
		}
		// time2 grows only while savelocation is set, so this branch fires once per cycle and
		// freezes the recorded position. For example, with time1 = 12, recording stops after about
		// 12 seconds.
		if(time2 > time1)
		{
			savelocation = false;
			time2 = 0;
			Random2();
			spawnstart = true;
		}
		if(spawnstart == true)
		{
			spawntime1 += Time.deltaTime;
			if(spawntime1 > spawntime)
			{
				Vector3 position = transform.localPosition;
				position.x = playerX;
				position.z = playerZ;
				transform.localPosition = position;
				spawnstart = false;
				spawntime1 = 0;
				spawntime = 0;
				Random1();
				savelocation = true;
			}
		}
	}

	public virtual void Main()
	{
	}
}
