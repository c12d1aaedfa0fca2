/*
 * A dialogue trigger. Player entry shows Charla15 and sets timeScale to 0, and Close hides it,
 * destroys CajaCharla15 and sets timeScale back to 1.
 */
using UnityEngine;

public class Charla_15 : MonoBehaviour {
	
	public GameObject CajaCharla15;
	
	public GameObject Charla15;
	// Use this for initialization
	void Start ()
	{
		Charla15.SetActive (false);
	}
	
	
	private void OnTriggerEnter2D(Collider2D col)
	{
		if (col.CompareTag("Player"))
		{
			Charla15.SetActive (true);
			Time.timeScale = 0;
		} 
		
	}
	
	public void Close ()
	{
		Charla15.SetActive (false);
		Destroy (CajaCharla15);
		Time.timeScale = 1;
	}
}
