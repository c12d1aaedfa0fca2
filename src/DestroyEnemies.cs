/*
 * Destroys any Enemy-tagged object that enters this object's 2D trigger.
 */
using UnityEngine;

public class DestroyEnemies : MonoBehaviour {

	public GameObject enemy;

	void OnTriggerEnter2D(Collider2D col){
		if(col.CompareTag("Enemy")){
			Destroy(col.gameObject);
		}
	}
}
