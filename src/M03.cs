/*
 * Drives a level-select menu for Level07, Level08 and Level09. Awake loads the saved coin totals
 * and mapCounter from PlayerPrefs into LevelManager and hides ButtonL08, ButtonL09 and ButtonNM.
 * Start turns each total into a rating from 1 to 3, shows the matching Estrella objects and
 * re-enables the next level's button. The public methods play the click sound before loading a
 * scene or quitting.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class M03 : MonoBehaviour {

	public GameObject ButtonNM;
	public GameObject ButtonPM;
	public GameObject ButtonQG;
	public GameObject ButtonL07;
	public GameObject ButtonL08;
	public GameObject ButtonL09;

	public GameObject BarraL07;
	public GameObject BarraL08;
	public GameObject BarraL09;
	public GameObject Estrella1L07;
	public GameObject Estrella2L07;
	public GameObject Estrella3L07;
	public GameObject Estrella1L08;
	public GameObject Estrella2L08;
	public GameObject Estrella3L08;
	public GameObject Estrella1L09;
	public GameObject Estrella2L09;
	public GameObject Estrella3L09;

	public AudioClip sound;
	/// <summary>
	/// Resolved with GetComponent on every use, so it returns null until Start has added the
	/// AudioSource.
	/// </summary>
	private AudioSource source { get { return GetComponent<AudioSource>(); } }

	void Awake ()
	{
		LevelManager.coinsL07 = PlayerPrefs.GetInt ("SavedCoinsL07");
		LevelManager.coinsL08 = PlayerPrefs.GetInt ("SavedCoinsL08");
		LevelManager.coinsL09 = PlayerPrefs.GetInt ("SavedCoinsL09");
		// mapCounter gates the Level07 rating: a coin total counts only while mapCounter is
		// exactly 1.
		LevelManager.mapCounter = PlayerPrefs.GetInt ("SavedMapCounter");
		ButtonL08.SetActive (false);
		ButtonL09.SetActive (false);
		ButtonNM.SetActive (false);
	}

	void Start ()
	{
		gameObject.AddComponent<AudioSource> ();
		source.clip = sound;
		source.playOnAwake = false;

		if (LevelManager.coinsL07 == 0 && LevelManager.mapCounter == 0) {
			Estrella1L07.SetActive(false);
			Estrella2L07.SetActive(false);
			Estrella3L07.SetActive(false);
		} 
		// With mapCounter at 1, Level07 coins 1–69 give rating 1, 70–139 give 2 and exactly 140
		// gives 3; e.g. 100 coins shows Estrella1L07 and Estrella2L07 and unlocks ButtonL08. With
		// mapCounter at 0, a non-zero total matches no branch and the Estrella objects keep their
		// scene state.
		if (LevelManager.coinsL07 >= 1 && LevelManager.coinsL07 <= 69 && LevelManager.mapCounter == 1) {
			LevelManager.nivel07_estrellas = 1;
			Estrella1L07.SetActive(true);
			Estrella2L07.SetActive(false);
			Estrella3L07.SetActive(false);
			ButtonL08.SetActive(true);
		}
		if (LevelManager.coinsL07 >= 70 && LevelManager.coinsL07 <= 139 && LevelManager.mapCounter == 1) {
			LevelManager.nivel07_estrellas = 2;
			Estrella1L07.SetActive(true);
			Estrella2L07.SetActive(true);
			Estrella3L07.SetActive(false);
			ButtonL08.SetActive(true);
		} 
		if (LevelManager.coinsL07 == 140 && LevelManager.mapCounter == 1) {
			LevelManager.nivel07_estrellas = 3;
			Estrella1L07.SetActive(true);
			Estrella2L07.SetActive(true);
			Estrella3L07.SetActive(true);
			ButtonL08.SetActive(true);
		}
		if (LevelManager.coinsL08 == 0) {
			Estrella1L08.SetActive(false);
			Estrella2L08.SetActive(false);
			Estrella3L08.SetActive(false);
		} 
		// Level08 has only two outcomes: a saved value of 1 gives the full rating of 3 and unlocks
		// ButtonL09, while 0 hides all three objects.
		if (LevelManager.coinsL08 == 1) {
			LevelManager.nivel08_estrellas = 3;
			Estrella1L08.SetActive(true);
			Estrella2L08.SetActive(true);
			Estrella3L08.SetActive(true);
			ButtonL09.SetActive(true);
		}
		if (LevelManager.coinsL09 == 0) {
			Estrella1L09.SetActive(false);
			Estrella2L09.SetActive(false);
			Estrella3L09.SetActive(false);
		} 
		// Level09 bands are 1–75, 76–152 and exactly 153, and any rating unlocks ButtonNM.
		if (LevelManager.coinsL09 >= 1 && LevelManager.coinsL09 <= 75) {
			LevelManager.nivel09_estrellas = 1;
			Estrella1L09.SetActive(true);
			Estrella2L09.SetActive(false);
			Estrella3L09.SetActive(false);
			ButtonNM.SetActive(true);
		}
		if (LevelManager.coinsL09 >= 76 && LevelManager.coinsL09 <= 152) {
			LevelManager.nivel09_estrellas = 2;
			Estrella1L09.SetActive(true);
			Estrella2L09.SetActive(true);
			Estrella3L09.SetActive(false);
			ButtonNM.SetActive(true);
		} 
		if (LevelManager.coinsL09 == 153) {
			LevelManager.nivel09_estrellas = 3;
			Estrella1L09.SetActive(true);
			Estrella2L09.SetActive(true);
			Estrella3L09.SetActive(true);
			ButtonNM.SetActive(true);
		}
	}

	public void Mission07 ()
	{
		source.PlayOneShot (sound);
		SceneManager.LoadScene ("Level07Prev"); 
	}

	public void Mission08 ()
	{
		source.PlayOneShot (sound);
		SceneManager.LoadScene ("Level08Prev"); 
	}

	public void Mission09 ()
	{
		source.PlayOneShot (sound);
		SceneManager.LoadScene ("Level09"); 
	}

	public void GoMenu2()
	{
		source.PlayOneShot (sound);
		SceneManager.LoadScene ("Menu02");
	}

	public void GoMenu4 ()
	{
		source.PlayOneShot (sound);
		SceneManager.LoadScene ("Menu04");
	}

	public void Exit ()
	{
		source.PlayOneShot (sound);
		Application.Quit ();
	}
}
