/*
 * On each enable, plays clip Anim on Player and stops its other clips.
 */
using UnityEngine;

[System.Serializable]
public class AnimationPlay1 : MonoBehaviour {
public GameObject Player;
public string Anim = "no";
public void Start(){

}
public void OnEnable(){
Player.GetComponent<Animation>().Play(Anim, PlayMode.StopAll);
}
}
