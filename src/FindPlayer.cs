/*
 * While a collider with the taggy tag stays in this trigger, calls methods on the AI1 script
 * chosen by a set of flags. Leaving the trigger can stop the chase.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

public class FindPlayer : MonoBehaviour {
	public 	bool t = false;
	public 	bool Danger = false;
	public 	bool Chase = false;
	
	public 	bool seeplayer = false;
	
	public 	bool iflights = false;
	
	public 	bool kill = false;
	public	AI1 ai1b;
	public 	Light lighty;
	public 	Hiding hidy;
	
	public 	FirstPersonController playero;
	public 	Animation FPP;
	public 	Animation Player1;
	public 	string taggy = "Player";
	public 	string animdeath = "death1d";
	public 	string animdeath2 = "death1a";
	
	public 	LightSwitch Lighty;	
	
	/// <summary>
	/// Runs on every physics step while the collider stays inside, so these calls repeat rather
	/// than happening once.
	/// </summary>
	public 	void OnTriggerStay (Collider other) {
		if (other.tag == taggy)
		{	
			// Setting t makes any presence in the trigger start a chase.
			if(t == true)
			ai1b.Chase ();
			if(Danger == true)
			ai1b.Danger ();
			
			if( kill == true)
			{
				// With kill set, the death animations play and ai1b.Finish is called again on each
				// step the player stays inside.
				FPP.Play(animdeath2);
				Player1.Play(animdeath);
				ai1b.Finish();
			}
			
			
			// With iflights set, a chase starts only while Lighty's turned flag is true.
			if(iflights == true)
			{
				
				if(Lighty.turned == true)
				{
					ai1b.Chase();
				}
			}
			
			// With seeplayer set, either the light being enabled or the player not hiding starts a
			// chase, so both can call Chase in the same step.
			if(seeplayer == true)
			{
				if(lighty.enabled == true)
				{
					ai1b.Chase();
				}
				
				if(hidy.ishiding == false)
				{
					ai1b.Chase();
				}
			}
		}
	}

	public 	void OnTriggerExit (Collider other) {
		if(other.tag == taggy)
		{
			// The chase stops on exit only when the Chase flag is set.
			if(Chase == true)
			ai1b.StopChase ();
		}
	}

}
