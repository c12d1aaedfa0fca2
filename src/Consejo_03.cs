/*
 * A tip sequence that ends in a dialogue panel. Player entry shows Consejo03 and pauses time,
 * ChangeConsejo shows Consejo04, ChangeToCharla shows Charla_11, and Close hides all three,
 * destroys Box01 and resumes time.
 */
using UnityEngine;

public class Consejo_03 : MonoBehaviour {

	public GameObject Box01;
	public GameObject Consejo03, Consejo04, Charla_11;
	
	// Use this for initialization
	void Start () 
	{
		Consejo03.SetActive (false);
		Consejo04.SetActive (false);
		Charla_11.SetActive (false);
	}
	
	void OnTriggerEnter2D(Collider2D collision)
	{
		if (collision.CompareTag ("Player")) 
		{
			// Every handler sets all three panels, so what is shown never depends on which panel
			// was visible before.
			Consejo03.SetActive (true);
			Consejo04.SetActive (false);
			Charla_11.SetActive (false);
			Time.timeScale = 0;
		}
	}
	
	public void ChangeConsejo()
	{
		Consejo03.SetActive (false);
		Consejo04.SetActive (true);
		Charla_11.SetActive (false);
		Time.timeScale = 0;
	}

	public void ChangeToCharla()
	{
		Consejo03.SetActive (false);
		Consejo04.SetActive (false);
		Charla_11.SetActive (true);
		Time.timeScale = 0;
	}
	
	public void Close ()
	{
		Consejo03.SetActive (false);
		Consejo04.SetActive (false);
		Charla_11.SetActive (false);
		Destroy (Box01);
		Time.timeScale = 1;
	}

}
