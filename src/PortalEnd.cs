/*
 * On player entry, sets KyleDead to 1, saves it in PlayerPrefs, then loads the Level12Portal
 * scene.
 */
using UnityEngine;

public class PortalEnd : MonoBehaviour {

	void OnTriggerEnter2D (Collider2D col)
	{
		if (col.CompareTag ("Player")) 
		{
			LevelManager.KyleDead =  1;
			PlayerPrefs.SetInt("SavedKyleDead", LevelManager.KyleDead);
			PlayerPrefs.Save();
			Application.LoadLevel ("Level12Portal");			
		}
	}

}
