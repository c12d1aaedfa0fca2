/*
 * A two-page tip popup. Player entry shows the first page and pauses time, and ChangeConsejo swaps
 * to the second page while staying paused. Close hides both pages, destroys Box01 and resumes
 * time.
 */
using UnityEngine;

public class Consejo_02 : MonoBehaviour {

	public GameObject Box01;
	public GameObject Consejo01, Consejo02;

	// Use this for initialization
	void Start () 
	{
		Consejo01.SetActive (false);
		Consejo02.SetActive (false);

	}
	
	void OnTriggerEnter2D(Collider2D collision)
	{
		if (collision.CompareTag ("Player")) 
		{
			Consejo01.SetActive (true);
			Consejo02.SetActive (false);
			Time.timeScale = 0;
		}
	}
	
	public void ChangeConsejo()
	{
		Consejo01.SetActive (false);
		Consejo02.SetActive (true);
		Time.timeScale = 0;
	}

	public void Close ()
	{
		Consejo01.SetActive (false);
		Consejo02.SetActive (false);
		Destroy (Box01);
		Time.timeScale = 1;
	}
}
