/*
 * Every frame, plays Player's "TurnOn" clip and stops all other clips.
 */
using UnityEngine;

[System.Serializable]
public class AnimationPlay : MonoBehaviour {
public GameObject Player;
public void Start(){

}
public void Update() {
Player.GetComponent<Animation>().Play("TurnOn", PlayMode.StopAll);
}
}
