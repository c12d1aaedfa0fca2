/*
 * A dialogue trigger. Player entry shows Charla19 and sets timeScale to 0, and Close hides it and
 * restores timeScale to 1 without destroying CajaCharla19.
 */
using UnityEngine;

public class Charla_19 : MonoBehaviour {

	public GameObject CajaCharla19;

	public GameObject Charla19;
	// Use this for initialization
	void Start ()
	{
		Charla19.SetActive (false);
	}


	private void OnTriggerEnter2D(Collider2D col)
	{
		if (col.CompareTag("Player"))
		{
			Charla19.SetActive (true);
			Time.timeScale = 0;
		} 
	

	
	}

	public void Close ()
	{
		Charla19.SetActive (false);
		Time.timeScale = 1;
	}
}
