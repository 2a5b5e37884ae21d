/*
 * Each time this object is enabled, sets whether menu1's "Menu" component is enabled, using the
 * enable flag.
 */
using UnityEngine;

public class DisableMenu : MonoBehaviour {
public bool enable = false;
public GameObject menu1;

public void OnEnable() {
if (enable == false){
((Behaviour)menu1.GetComponent("Menu")).enabled = false;
}
if(enable == true){
((Behaviour)menu1.GetComponent("Menu")).enabled = true;
}
}

public void Update() {
}
}
