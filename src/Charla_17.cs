/*
 * A dialogue trigger. Player entry shows Charla17 and sets timeScale to 0, and Close hides it,
 * destroys CajaCharla17 and sets timeScale back to 1.
 */
using UnityEngine;

public class Charla_17 : MonoBehaviour {

	public GameObject CajaCharla17;

	public GameObject Charla17;
	// Use this for initialization
	void Start ()
	{
		Charla17.SetActive (false);
	}


	private void OnTriggerEnter2D(Collider2D col)
	{
		if (col.CompareTag("Player"))
		{
			Charla17.SetActive (true);
			Time.timeScale = 0;
		} 


		
	}
	
	public void Close ()
	{
		Charla17.SetActive (false);
		Destroy (CajaCharla17);
		Time.timeScale = 1;

	}
}
