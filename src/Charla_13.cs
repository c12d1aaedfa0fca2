/*
 * A dialogue trigger. Player entry shows Charla13 and sets timeScale to 0, and Close hides it,
 * destroys CajaCharla13 and sets timeScale back to 1.
 */
using UnityEngine;

public class Charla_13 : MonoBehaviour {

	public GameObject CajaCharla13;

	public GameObject Charla13;
	// Use this for initialization
	void Start ()
	{
		Charla13.SetActive (false);
	}


	private void OnTriggerEnter2D(Collider2D col)
	{
		if (col.CompareTag("Player"))
		{
			Charla13.SetActive (true);
			Time.timeScale = 0;
		} 
	

	
	}

	public void Close ()
	{
		Charla13.SetActive (false);
		Destroy (CajaCharla13);
		Time.timeScale = 1;

	}
}
