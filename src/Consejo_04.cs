/*
 * A single tip popup. Player entry shows Consejo01 and sets timeScale to 0, and Close hides it,
 * destroys Box01 and sets timeScale back to 1.
 */
using UnityEngine;

public class Consejo_04 : MonoBehaviour {

	public GameObject Box01;
	public GameObject Consejo01;

	// Use this for initialization
	void Start () 
	{
		Consejo01.SetActive (false);

	}
	
	void OnTriggerEnter2D(Collider2D collision)
	{
		if (collision.CompareTag ("Player")) 
		{
			Consejo01.SetActive (true);
			Time.timeScale = 0;
		}
	}

	public void Close ()
	{
		Consejo01.SetActive (false);
		Destroy (Box01);
		Time.timeScale = 1;
	}
}
