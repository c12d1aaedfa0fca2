/*
 * A dialogue trigger. Player entry shows Charla16 and sets timeScale to 0, and Close hides it and
 * restores timeScale to 1 without destroying CajaCharla16.
 */
using UnityEngine;

public class Charla_16 : MonoBehaviour {

	public GameObject CajaCharla16;

	public GameObject Charla16;
	// Use this for initialization
	void Start ()
	{
		Charla16.SetActive (false);
	}


	private void OnTriggerEnter2D(Collider2D col)
	{
		if (col.CompareTag("Player"))
		{
			Charla16.SetActive (true);
			Time.timeScale = 0;
		} 
	

	
	}
	
	public void Close ()
	{
		Charla16.SetActive (false);
		Time.timeScale = 1;
	}
}
