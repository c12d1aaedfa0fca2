/*
 * A dialogue trigger. Player entry shows Charla12 and sets timeScale to 0, and Close hides it,
 * destroys CajaCharla12 and sets timeScale back to 1.
 */
using UnityEngine;

public class Charla_12 : MonoBehaviour {

	public GameObject CajaCharla12;

	public GameObject Charla12;
	// Use this for initialization
	void Start ()
	{
		Charla12.SetActive (false);
	}


	private void OnTriggerEnter2D(Collider2D col)
	{
		if (col.CompareTag("Player"))
		{
			Charla12.SetActive (true);
			Time.timeScale = 0;
		} 



	}

	public void Close ()
	{
		Charla12.SetActive (false);
		Destroy (CajaCharla12);
		Time.timeScale = 1;
	}
}
