/*
 * On player contact, sets LevelManager.kyleOrbe to 1 and destroys orbe.
 */
using UnityEngine;

public class Orbe : MonoBehaviour {

	public GameObject orbe;

	void OnTriggerEnter2D (Collider2D col)
	
	{
		if (col.CompareTag ("Player"))
		{
			LevelManager.kyleOrbe = 1;
			Destroy (orbe);
			
		} 
		
	}
}
