/*
 * A dialogue trigger. Player entry shows Charla18 and sets timeScale to 0, and Close hides it,
 * destroys CajaCharla18 and sets timeScale back to 1.
 */
using UnityEngine;

public class Charla_18 : MonoBehaviour {
	
	public GameObject CajaCharla18;
	
	public GameObject Charla18;
	// Use this for initialization
	void Start ()
	{
		Charla18.SetActive (false);
	}
	
	
	private void OnTriggerEnter2D(Collider2D col)
	{
		if (col.CompareTag("Player"))
		{
			Charla18.SetActive (true);
			Time.timeScale = 0;
		} 



	}
	
	public void Close ()
	{
		Charla18.SetActive (false);
		Destroy (CajaCharla18);
		Time.timeScale = 1;

	}
}
