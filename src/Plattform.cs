/*
 * A falling platform. Player contact starts Fall, which waits fallDelay seconds, makes the body
 * non-kinematic so physics moves it, and turns its collider into a trigger so it stops blocking.
 */
using UnityEngine;
using System.Collections;

public class Plattform : MonoBehaviour {

	Rigidbody2D rb2d;
	public float fallDelay;
	
	// Use this for initialization
	void Start () 
	{
	
		rb2d = GetComponent<Rigidbody2D> ();
	}

	void OnCollisionEnter2D(Collision2D col)
	{
		if (col.collider.CompareTag ("Player")) {
			StartCoroutine (Fall ());
		}
	}
	IEnumerator Fall()
	{
		yield return new WaitForSeconds (fallDelay);
		rb2d.isKinematic = false;
		GetComponent<Collider2D>().isTrigger = true;

		yield return 0;
	}
}
