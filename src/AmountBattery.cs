/*
 * Each frame reads the flashlight's battery and shows exactly one of the BatteryIcons, hiding the
 * rest, chosen by descending thresholds.
 */
using UnityEngine;

[System.Serializable]
public class AmountBattery : MonoBehaviour {

	public flashlight battery1;
	
	public GameObject image1;
	public GameObject[] BatteryIcons;
	public float amount;
	
	public void Update () {
		amount = battery1.battery;
		// Thresholds are tested from the top, so the first match wins: battery 550 fails 800 and
		// 600, meets 500 and shows BatteryIcons[7]. BatteryIcons needs at least ten entries.
		if (amount >= 800)
		{
			foreach(GameObject obj in BatteryIcons)
				obj.SetActive(false);
			BatteryIcons[9].SetActive(true);
		}else
		if (amount >= 600)
		{
			foreach(GameObject obj in BatteryIcons)
				obj.SetActive(false);
			BatteryIcons[8].SetActive(true);
		}else
		if (amount >= 500)
		{
			foreach(GameObject obj in BatteryIcons)
				obj.SetActive(false);
			BatteryIcons[7].SetActive(true);
		}else
		if (amount >= 400)
		{
			foreach(GameObject obj in BatteryIcons)
				obj.SetActive(false);
			BatteryIcons[6].SetActive(true);
		}else
		if (amount >= 300)
		{
			foreach(GameObject obj in BatteryIcons)
				obj.SetActive(false);
			BatteryIcons[5].SetActive(true);
		}else
		if (amount >= 260)
		{
			foreach(GameObject obj in BatteryIcons)
				obj.SetActive(false);
			BatteryIcons[4].SetActive(true);
		}else
		if (amount >= 200)
		{
			foreach(GameObject obj in BatteryIcons)
				obj.SetActive(false);
			BatteryIcons[3].SetActive(true);
		}else
		if (amount >= 150)
		{
			foreach(GameObject obj in BatteryIcons)
				obj.SetActive(false);
			BatteryIcons[2].SetActive(true);
		}else
		if (amount >= 50)
		{
			foreach(GameObject obj in BatteryIcons)
				obj.SetActive(false);
			BatteryIcons[1].SetActive(true);
		}else
		if (amount <= 0)
		{
			foreach(GameObject obj in BatteryIcons)
				obj.SetActive(false);
			BatteryIcons[0].SetActive(true);
		}
	}
}
