/*
 * Each time the object is enabled, reads the saved progress value "con" and starts loading the
 * scene that matches it.
 */
using UnityEngine;

public class Contin : MonoBehaviour {
	
	public 	int num1;
	
	public void OnEnable () {
		num1 = PlayerPrefs.GetInt("con");
		// Values 2 to 11 load floor1 to floor10, so each scene number is one less than the value.
		// For example, 5 loads floor4.
		if (num1 == 2)
		{
			Application.LoadLevelAsync("floor1");
		} else

		if (num1 == 3)
		{
			Application.LoadLevelAsync("floor2");
		} else

		if (num1 == 4)
		{
			Application.LoadLevelAsync("floor3");
		} else

		if (num1 == 5)
		{
			Application.LoadLevelAsync("floor4");
		} else

		if (num1 == 6)
		{
			Application.LoadLevelAsync("floor5");
		} else

		if (num1 == 7)
		{
			Application.LoadLevelAsync("floor6");
		} else

		if (num1 == 8)
		{
			Application.LoadLevelAsync("floor7");
		} else

		if (num1 == 9)
		{
			Application.LoadLevelAsync("floor8");
		} else

		if (num1 == 10)
		{
			Application.LoadLevelAsync("floor9");
		} else

		if (num1 == 11)
		{
			Application.LoadLevelAsync("floor10");
		}//floor 1-10
		else
		//Story 2
		if (num1 == 20)
		{
			Application.LoadLevelAsync("St2Floor1");
		} else
		if (num1 == 21)
		{
			Application.LoadLevelAsync("St2Floor2");
		} else
		if (num1 == 22)
		{
			Application.LoadLevelAsync("St2Floor3");
		} else
		if (num1 == 23)
		{
			Application.LoadLevelAsync("St2Floor4");
		} else
		if (num1 == 24)
		{
			Application.LoadLevelAsync("St2Floor4b");
		} else
		if (num1 == 25)
		{
			Application.LoadLevelAsync("St2Floor5");
		} else
		if (num1 == 26)
		{
			Application.LoadLevelAsync("St2Floor6");
		} else
		if (num1 == 27)
		{
			Application.LoadLevelAsync("St2Floor7");
		} else
		if (num1 == 28)
		{
			Application.LoadLevelAsync("St2Floor8");
		}
		else 
			//Story 2 Demo
		if (num1 == 30)
		{
			Application.LoadLevelAsync("St2Floor1Demo");
		} else
		if (num1 == 31)
		{
			Application.LoadLevelAsync("St2Floor2Demo");
		} else
		if (num1 == 32)
		{
			Application.LoadLevelAsync("St2Floor3Demo");
		}
		
		
		
	}
}
