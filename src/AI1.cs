/*
 * Drives a NavMeshAgent monster that roams between entries of randomPlaces and starts chasing
 * player1 when a raycast from monsterlook reaches the player while hide.ishiding is false. Chase
 * and StopChase switch ischasing, agent speed, the two collider objects and DynamicMusic flags.
 * While ischasing is true, Update re-targets the player every frame. Trigger tags steer roaming:
 * "Reached" starts a timed re-roll of the destination, "Step2" and "Step3" pick fixed waypoints,
 * and "Slowdown" zones hold speed at 2, followed by a three-second recovery.
 */
using UnityEngine;

[System.Serializable]
public class AI1 : MonoBehaviour {

	public GameObject monsterlook;
	
	public GameObject[] randomPlaces;
	public int randomint;
	public NavMeshAgent nav;
	
	public Transform player1;
	
	public bool getanother;
	public float floato;
	
	public AudioSource chasesound;

	public Hiding hide;
	
	public bool ischasing;
	
	public GameObject chasecollider;
	public GameObject stopchasecol;
	
	public DynamicMusic music;
	
	public GameObject me1;
	
	public BoxCollider mytrigger;
	public bool soundes;
	public int intfor;
	
	public float RoamSpeed = 2f;
	public float ChaseSpeed = 3.6f;
	
	public GameObject deleteThis;

	public bool GoWithSteps;
	public bool ChaseMe;
	
	public float TimeRest = 2f;
	
	/// <summary>
	/// Exclusive upper bound for Random.Range, so randomPlaces needs at least randomMax entries;
	/// with the default 10, indices 0 to 9 are drawn.
	/// </summary>
	public int randomMax = 10;
	
	public GameObject cursor1;
	
	public bool RandomizeIt = true;
	public int ifNotGoTo;
	public bool getUp;
	public bool slowdownwork = true;
	
	public bool findcursor = true;

	public void Start (){
		if (findcursor == true)
			cursor1 = GameObject.FindGameObjectWithTag("Cursor");
	
		// With GoWithSteps set, Start picks no destination, and Update's first frame sends the
		// agent to randomPlaces[0].
		if (!GoWithSteps)
		{
			if (RandomizeIt == true)
				randomint = Random.Range(0, randomMax);
			else
				randomint = ifNotGoTo;
			
			intfor = randomint;
			nav.destination = randomPlaces[randomint].transform.position;
		}
		
		if(!ChaseMe) return;
		Chase();
		
	}
	
	public void Chase(){
		nav.speed = ChaseSpeed;
		ischasing = true;
		chasecollider.SetActive(false);
		stopchasecol.SetActive(true);
		Debug.Log("Goni");
		music.chasestart = true;
		
		if (!soundes)
		{
			chasesound.Play();
			soundes = true;
		}
	}
	
	public void Finish(){
		music.stopevery = true;
		Destroy(deleteThis);
		Destroy(cursor1);
		Destroy(me1);
	}
	
	public void Danger(){
		music.dangerstart = true;
	}
	
	public void StopChase(){
		nav.speed = RoamSpeed;
		ischasing = false;
		randomint = Random.Range(0, randomMax);
		nav.destination = randomPlaces[randomint].transform.position;
		chasecollider.SetActive(true);
		stopchasecol.SetActive(false);
		Debug.Log("Nie goni");
		music.dangerstart = true;
	}
	
	public void Update () {
		if (GoWithSteps == true)
		{
			GoWithSteps = false;
			nav.destination = randomPlaces[0].transform.position;
		}
		
		if (ischasing == true){
			nav.destination = player1.position;
		}
		if (getUp == true)
		{
			// After leaving a Slowdown zone, speed is held at 2 for three seconds, then set to
			// ChaseSpeed or RoamSpeed depending on ischasing.
			getUptimer += Time.deltaTime;
			nav.speed = 2f;
			if (getUptimer > 3)
			{
				getUp = false;
				getUptimer = 0;
				
				if (ischasing == true)
					nav.speed = ChaseSpeed;
				else
					nav.speed = RoamSpeed;
			}
		}
		
		
		RaycastHit hit;
		var direction = player1.position - monsterlook.transform.position;
		
		// With no distance limit or layer mask, the first collider on the line counts, so anything
		// between monsterlook and the player blocks sight.
		if(Physics.Raycast(monsterlook.transform.position, direction, out hit))
		{
			if(hit.transform == player1)
			{
				if(!hide.ishiding && !ischasing)
				{
					Debug.Log("Widzi");
					Chase();
				}
			}else
			{
				Debug.Log("Nie ma!");
			}
		}
		
		if (getanother == true)
		{
			floato += Time.deltaTime;
			// Between TimeRest and TimeRest+1 seconds an index is rolled every frame, so the
			// destination can change several times; a roll equal to intfor is rolled once more.
			if(floato > TimeRest)
			{
				randomint = Random.Range(0, randomMax);
				if (randomint == intfor)
					randomint = Random.Range(0, randomMax);
				nav.destination = randomPlaces[randomint].transform.position;
					
				// After one more second the roll settles: mytrigger is enabled, the timer resets
				// and intfor keeps the index. With TimeRest 2, rolls run each frame from 2 to 3
				// seconds and the last one stays.
				if (floato > (TimeRest + 1))
				{
					mytrigger.enabled = true;
					getanother = false;
					floato = 0;
					intfor = randomint;
				}		
			}
		}
	}
	
	float getUptimer;
	/// <summary>
	/// Runs each physics step inside a Slowdown trigger; OnTriggerExit then sets getUp for Update's
	/// recovery timer.
	/// </summary>
	public void OnTriggerStay (Collider other){
		if (slowdownwork == true) {
			if (other.tag == "Slowdown")
				nav.speed = 2f;
		}
	}
	
	public void OnTriggerEnter (Collider other){
		
		
		// Each tag is checked separately, and all are ignored while chasing.
		if (other.tag == "Reached")
		{
			if (!ischasing)
				getanother = true;
		}
		
		if (other.tag == "DestroyMe")
		{
			if (!ischasing)
				Destroy(me1);
		}
		
		if (other.tag == "Step2")
		{
			if (!ischasing)
				nav.destination = randomPlaces[1].transform.position;
		}
		
		if (other.tag == "Step3")
		{
			if (!ischasing)
				nav.destination = randomPlaces[2].transform.position;
		}
	}
	
	public void OnTriggerExit(Collider other){
		if (slowdownwork == true) {
			if (other.tag == "Slowdown"){
				getUp = true;
				
			}
				
		}
		
	}
}
