/*
 * A projectile that deals 1 damage to the player and destroys itself on any non-trigger hit.
 */
using UnityEngine;

public class Javelin : MonoBehaviour {
		void OnTriggerEnter2D (Collider2D col)
		{
		if (!col.isTrigger) 
		{	if (col.CompareTag ("Player")) {
				col.GetComponent<Aislinn> ().Damage (1);

			}
			Destroy (gameObject);
		}
			
	}
}
