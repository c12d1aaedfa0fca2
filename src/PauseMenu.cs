/*
 * Pauses and resumes by toggling the pause panel and setting Time.timeScale to 0 or 1; Restart and
 * GoMenu also clear shared static counters.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseMenu : MonoBehaviour {
	public GameObject ButtonPause;
	public GameObject PauseUI;
	// Use this for initialization
	void Awake () {
		PauseUI.SetActive (false);
		// Time.timeScale is global and survives scene loads, so without this a new scene could
		// start frozen.
		Time.timeScale = 1f;
	}
	public void OnPause(){
		PauseUI.SetActive(true);
		ButtonPause.SetActive (false);
		Time.timeScale = 0f; 

	}
	public void Resume(){
		PauseUI.SetActive(false);
		ButtonPause.SetActive (true);
		Time.timeScale = 1f;

	}
	public void Restart ()
	{
		Application.LoadLevel(Application.loadedLevel);
		Time.timeScale = 1f;
		GameMaster.coins = 0;
		ShipMaster.ships = 0;
		MapMaster.map = 0;
	}
	public void GoMenu ()
	{
		SceneManager.LoadScene ("Menu01");
		GameMaster.coins = 0;
		MapMaster.map = 0;
	}
	public void Quit(){
		Application.Quit ();
	}
}
