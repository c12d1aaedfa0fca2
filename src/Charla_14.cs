/*
 * A dialogue trigger. Player entry shows Charla14 and sets timeScale to 0, and Close hides it,
 * destroys CajaCharla14 and sets timeScale back to 1.
 */
using UnityEngine;

public class Charla_14 : MonoBehaviour {
	
	public GameObject CajaCharla14;
	
	public GameObject Charla14;
	// Use this for initialization
	void Start ()
	{
		Charla14.SetActive (false);
	}
	
	
	private void OnTriggerEnter2D(Collider2D col)
	{
		if (col.CompareTag("Player"))
		{
			Charla14.SetActive (true);
			Time.timeScale = 0;
		} 
		
	}
	
	public void Close ()
	{
		Charla14.SetActive (false);
		Destroy (CajaCharla14);
		Time.timeScale = 1;
	}
}
