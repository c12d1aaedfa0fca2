/*
 * Caches the player's Aislinn component at start, then deals it 1 damage whenever a player-tagged
 * collider enters.
 */
using UnityEngine;

public class Spike : MonoBehaviour {

		private Aislinn aislinn;

		// Use this for initialization
		void Start () {
				aislinn = GameObject.FindGameObjectWithTag ("Player").GetComponent<Aislinn> ();
		}
	
		void OnTriggerEnter2D (Collider2D col)
	
		{
		if (col.CompareTag ("Player")) 
		{
						aislinn.Damage (1);
			
		}

		}
}
