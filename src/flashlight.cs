/*
 * Drives a handheld light with a battery. F toggles the light while the game runs and battery
 * remains, and stores the on state in the "lighton" PlayerPrefs key for Start to restore. While
 * the light is on, E narrows the beam and the scroll wheel sets intensity. OnTriggerStay lowers
 * battery at BatteryDrain, which Update recomputes each frame. FixedUpdate shuts everything down
 * at zero.
 */
using UnityEngine;
public class flashlight : MonoBehaviour {
	public GameObject af;
	public float battery = 500;
	public AudioClip switchsound;
	public GameObject obj;
	public Light myLight;
	public bool ison = false;
	public UnityEngine.UI.Text panel;
	public Light SaveLight;
	
	public bool betterlight = false;
	public float BatteryDrain = 0.2f;
	public bool useprefs =  false;
	public GameObject lightylight;
	public float drainy = 0.2f;
	public bool wpnwork = true;
	
	Vector3 restPosition;
	public float MaxIntensity = 2;
	
	public bool Skup = true;
	public bool flicker1;
	public float fltime;
	public float fltime2;

	public void Awake() {
		myLight = af.GetComponent("Light") as Light;
	}

	public void Start () {
		MaxIntensity = 2;
		// Restores a light left on. Enabled and ison are flipped rather than set, so both must
		// start off for the saved state to come back.
		if (PlayerPrefs.GetInt("lighton") == 1 && battery > 0) {
			flicker1 = false;
			fltime2 = 0;
			fltime = 0;
			
			myLight.enabled = !myLight.enabled;
			ison = !ison;
			myLight.spotAngle = 60;
			myLight.range = 35;
			drainy = 0.2f;
			lightylight.SetActive(false);
			
		}
		Skup = true;
		wpnwork = true;
		restPosition = transform.localPosition;
		myLight.range = 35;
		if (useprefs == true) battery = PlayerPrefs.GetFloat("Bateria");
		Behaviour WPNDelay;
		WPNDelay = GetComponent("WPNDelay") as Behaviour;
		WPNDelay.enabled = false;
}
	public float rand1 = 0.0f;
	public float rand2 = 0.0f;
	public float rand3 = 0.0f;
	public bool rand = false;
	public void Rand () {
	rand1 = Random.Range (0.05f,0.15f);
	rand2 = Random.Range (0.05f,0.1f);
	rand3 = Random.Range (0.05f,0.4f);
	fltime = 0;
	fltime2 = 0;
	flicker1 = true;
	}
	public void Update () {
	
	if (rand == true) {
		Rand();
		rand = false;
	}
	// Flickers only below 100 battery, after more than 12 seconds of steady light in fltime2. Rand
	// then runs on the next frame.
	if (!(battery >= 100) && fltime2 > 12) rand = true;
		if (flicker1 == true) {
		
		
		// The light goes off at rand1, on at rand1+rand2, off at rand3+2·rand1, and on again at
		// 1.5 times the sum, relighting only if ison. For 0.1, 0.08 and 0.2 these are 0.1, 0.18,
		// 0.4 and 0.57 seconds.
		fltime+= Time.deltaTime;
		if (fltime > rand1) myLight.enabled = false;
			if (fltime > rand1 + rand2) {
			if (ison == true) 
			myLight.enabled = true;
				if (fltime > rand3+rand1+rand1) myLight.enabled = false;
				
				
				if (fltime > (rand1+rand2+rand3)*1.5f) {
					
					if (ison == true) 
					myLight.enabled = true;
					fltime2 = 0;
					flicker1 = false;
					
				}
			}
		}
		else if (fltime2 < 50) {
		fltime2+= Time.deltaTime;
		}
	if (wpnwork == true) {
	// The sway follows the inverted mouse delta, clamped to ±0.35 around restPosition.
	var mouseX = -Input.GetAxis("Mouse X") * 0.35f;
		var mouseY = -Input.GetAxis("Mouse Y") * 0.35f;
		if (mouseX > 0.35f) mouseX = 0.35f;
		if (mouseX < -0.35f) mouseX = -0.35f;
		if (mouseY > 0.35f) mouseY = 0.35f;
		if (mouseY < -0.35f) mouseY = -0.35f;
		var target = new Vector3(restPosition.x + mouseX, restPosition.y + mouseY, restPosition.z);
		transform.localPosition = Vector3.Lerp(transform.localPosition, target, Time.deltaTime * 15);
	}
	// Drain per second is intensity minus drainy: 2 − 0.2 = 1.8 on the wide beam, and 2 − 0 = 2
	// while E is held.
	BatteryDrain = myLight.intensity - drainy;
		panel.text = Mathf.Round(battery) + " Energy left";
		if (!(Time.timeScale <= 0) && Input.GetKeyDown(KeyCode.F) && !(battery <= 0)) {
			flicker1 = false;
			fltime2 = 0;
			fltime = 0;
			
			myLight.enabled = !myLight.enabled;
			ison = !ison;
			GetComponent<AudioSource>().PlayOneShot(switchsound);
			myLight.spotAngle = 60;
			myLight.range = 35;
			 drainy = 0.2f;
			lightylight.SetActive(false);
			if (myLight.enabled == true) 
			PlayerPrefs.SetInt("lighton",1);
			else PlayerPrefs.SetInt("lighton",0);
		}
		
			
	
	if (ison == true) {
			obj.tag = "battery";
			// Holding E gives a 20-degree spot, removes the 0.2 drain discount and, if Skup,
			// doubles range to 70. Releasing E restores 60 degrees and 35.
			if (!(Time.timeScale <= 0) && Input.GetKeyDown(KeyCode.E)) {
				
				GetComponent<AudioSource>().PlayOneShot(switchsound);
				myLight.spotAngle = 20;
				lightylight.SetActive(true);
				drainy = 0;
				if (Skup == true) myLight.range = 70;
			}
			if (Input.GetKeyUp(KeyCode.E)) {
				if (!(Time.timeScale <= 0))
				GetComponent<AudioSource>().PlayOneShot(switchsound);
				myLight.spotAngle = 60;
				myLight.range = 35;
				drainy = 0.2f;
				lightylight.SetActive(false);
			}
		}
		if (ison == false) {
			betterlight = false;
			obj.tag = "Untagged";
		}
	
		
		if (ison == true && !(Time.timeScale <= 0)) {
			// Intensity moves in 0.2 steps, up only while below MaxIntensity and down only while
			// above 1.
			if (!(Input.GetAxis("Mouse ScrollWheel") <= 0) && !(myLight.intensity >= MaxIntensity)) {
				myLight.intensity = (myLight.intensity + 0.2f);
				
			}
			if (!(Input.GetAxis("Mouse ScrollWheel") >= 0) && !(myLight.intensity <= 1))
				myLight.intensity = (myLight.intensity - 0.2f);
		}
	}
	public void OnTriggerStay(Collider other) {
		if (other.gameObject.tag == "battery")
		battery-=Time.deltaTime*BatteryDrain;
	}
	public void FixedUpdate () {
	
	
	// The negated test also catches NaN. SaveLight replaces the beam, and sound stays off until
	// battery is above zero again.
	if (!(battery > 0)) {
			battery = 0;
			obj.tag = "Untagged";
			ison = false;
			myLight.enabled = false;
			betterlight = false;
			SaveLight.enabled = true;
			GetComponent<AudioSource>().enabled = false;
		}
		if (!(battery <= 0)) {
			SaveLight.enabled = false;
			GetComponent<AudioSource>().enabled = true;
		}
	}
}
