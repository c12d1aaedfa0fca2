/*
 * A projectile that deals 2 damage to the player and destroys itself on any non-trigger hit.
 */
using UnityEngine;

public class HighSword : MonoBehaviour {

	void OnTriggerEnter2D (Collider2D col)
		{
		if (!col.isTrigger) 
		{	if (col.CompareTag ("Player")) {
				col.GetComponent<Aislinn>().Damage (2);

			}
			Destroy (gameObject);
		}
			
	}
}
