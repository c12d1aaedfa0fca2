/*
 * A projectile destroyed by a RockCatapult-tagged trigger or a non-trigger Ground hit. A
 * non-trigger player hit deals 2 damage before destroying it.
 */
using UnityEngine;

public class RockCatapult : MonoBehaviour {

		void OnTriggerEnter2D (Collider2D col)

		{	
				if (col.isTrigger && col.CompareTag ("RockCatapult")) {
						Destroy (gameObject);
				}
				if (!col.isTrigger) {
						if (col.CompareTag ("Player")) {
								col.GetComponent<Aislinn> ().Damage (2);
								Destroy (gameObject);
						}
						if (col.CompareTag ("Ground")) {
								Destroy (gameObject);
						}
				}
		}
}
