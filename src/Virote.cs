/*
 * A bolt destroyed by touching a Virote-tagged trigger. A non-trigger player hit deals 1 damage
 * and destroys it.
 */
using UnityEngine;

public class Virote : MonoBehaviour 
{
	void OnTriggerEnter2D (Collider2D col)
	{
		if (col.isTrigger ) 
		{
			if (col.CompareTag ("Virote") )
			{
				Destroy (gameObject);
			} 
		
		}

		if (!col.isTrigger )
		{  
			if (col.CompareTag ("Player") )
			{
				col.GetComponent<Aislinn>().Damage (1);
				Destroy (gameObject);
			} 
			
		}


	}
}
