/*
 * A three-page tip popup. Player entry shows the first page and sets timeScale to 0, ChangeConsejo
 * and ChangeConsejo2 switch to the second and third pages, and Close hides every page, destroys
 * Box01 and restores timeScale to 1.
 */
using UnityEngine;

public class Consejo_01 : MonoBehaviour {

	public GameObject Box01;
	public GameObject Consejo01, Consejo02, Consejo03;

	// Use this for initialization
	void Start () 
	{
		Consejo01.SetActive (false);
		Consejo02.SetActive (false);
		Consejo03.SetActive (false);
	}
	

	void OnTriggerEnter2D(Collider2D collision)
	{
		if (collision.CompareTag ("Player")) 
		{
			Consejo01.SetActive (true);
			Time.timeScale = 0;

		}
	}

	public void ChangeConsejo()
	{
		Consejo01.SetActive (false);
		Consejo02.SetActive (true);
		Consejo03.SetActive (false);
		// Kept at 0 so that paging through the tips never unpauses the game.
		Time.timeScale = 0;
	}

	public void ChangeConsejo2()
	{
		Consejo01.SetActive (false);
		Consejo02.SetActive (false);
		Consejo03.SetActive (true);
		Time.timeScale = 0;
	}

	public void Close ()
	{
		Consejo01.SetActive (false);
		Consejo02.SetActive (false);
		Consejo03.SetActive (false);
		Destroy (Box01);
		Time.timeScale = 1;
	}
}
