/*
 * When a collider tagged "Player" enters, plays AnimName on Player and stops all other clips.
 */
using UnityEngine;

[System.Serializable]
public class AnimationPlayFindObject : MonoBehaviour {
public GameObject Player;
public string AnimName = "default";
public void OnTriggerEnter(Collider other){
if(other.gameObject.tag == "Player"){
Player.GetComponent<Animation>().Play(AnimName, PlayMode.StopAll);
}
}
}
