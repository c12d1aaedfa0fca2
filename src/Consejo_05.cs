/*
 * Shows Consejo05 and pauses time as soon as the scene starts, and Close hides it and resumes
 * time.
 */
using UnityEngine;

public class Consejo_05 : MonoBehaviour {
    

	public GameObject Consejo05;

	// Use this for initialization
	void Start () 
	{

		Consejo05.SetActive (true);
		Time.timeScale = 0;
	}

	
	public void Close ()
	{
		Consejo05.SetActive (false);
		Time.timeScale = 1;
	}
}
