using UnityEngine;

public class Sword : MonoBehaviour {

	void OnTriggerEnter2D (Collider2D col)
		{
		// Trigger colliders are ignored; a solid hit ends the sword.
		if (!col.isTrigger) 
		{	if (col.CompareTag ("Player")) {
				col.GetComponent<Aislinn>().Damage (1);

			}
			// Any solid hit destroys the sword.
			Destroy (gameObject);
		}
			
	}
}
