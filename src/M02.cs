/*
 * Drives a level-select menu for Level05 and Level06. Awake copies each level's saved coin total
 * from PlayerPrefs into LevelManager and hides ButtonL06 and ButtonNM. Start then maps each total
 * to a rating from 1 to 3, shows the matching Estrella objects and re-enables the next button.
 * Because Awake runs before Start, Start can undo that hiding. The button methods play one click
 * sound, then load a scene or quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class M02 : MonoBehaviour {

	public GameObject ButtonNM;
	public GameObject ButtonPM;
	public GameObject ButtonQG;
	public GameObject ButtonL05;
	public GameObject ButtonL06;

	public GameObject BarraL05;
	public GameObject BarraL06;
	public GameObject Estrella1L05;
	public GameObject Estrella2L05;
	public GameObject Estrella3L05;
	public GameObject Estrella1L06;
	public GameObject Estrella2L06;
	public GameObject Estrella3L06;

	public AudioClip sound;
	/// <summary>
	/// Looks the AudioSource up on every access; it only finds one after Start has added it, so the
	/// button methods rely on Start having run.
	/// </summary>
	private AudioSource source { get { return GetComponent<AudioSource>(); } }

	void Awake ()
	{
		// GetInt with no default returns 0 for a missing key, which Start treats as an unplayed
		// level with all Estrella objects hidden.
		LevelManager.coinsL05 = PlayerPrefs.GetInt ("SavedCoinsL05");
		LevelManager.coinsL06 = PlayerPrefs.GetInt ("SavedCoinsL06");
		ButtonL06.SetActive (false);
		ButtonNM.SetActive (false);
	}

	void Start ()
	{
		gameObject.AddComponent<AudioSource> ();
		source.clip = sound;
		source.playOnAwake = false;

		if (LevelManager.coinsL05 == 0) {
			Estrella1L05.SetActive(false);
			Estrella2L05.SetActive(false);
			Estrella3L05.SetActive(false);
		} 
		// Level05 bands: 1–45 coins gives rating 1, 46–87 gives 2, exactly 88 gives 3; e.g. 50
		// coins sets nivel05_estrellas to 2 and shows Estrella1L05 and Estrella2L05. Any rating
		// unlocks ButtonL06.
		if (LevelManager.coinsL05 >= 1 && LevelManager.coinsL05 <= 45) {
			LevelManager.nivel05_estrellas = 1;
			Estrella1L05.SetActive(true);
			Estrella2L05.SetActive(false);
			Estrella3L05.SetActive(false);
			ButtonL06.SetActive(true);
		}
		if (LevelManager.coinsL05 >= 46 && LevelManager.coinsL05 <= 87) {
			LevelManager.nivel05_estrellas = 2;
			Estrella1L05.SetActive(true);
			Estrella2L05.SetActive(true);
			Estrella3L05.SetActive(false);
			ButtonL06.SetActive(true);
		} 
		if (LevelManager.coinsL05 == 88) {
			LevelManager.nivel05_estrellas = 3;
			Estrella1L05.SetActive(true);
			Estrella2L05.SetActive(true);
			Estrella3L05.SetActive(true);
			ButtonL06.SetActive(true);
		}
		if (LevelManager.coinsL06 == 0) {
			Estrella1L06.SetActive(false);
			Estrella2L06.SetActive(false);
			Estrella3L06.SetActive(false);
		} 
		// Level06 follows the same pattern with 1–85, 86–171 and exactly 172; any rating here
		// unlocks ButtonNM.
		if (LevelManager.coinsL06 >= 1 && LevelManager.coinsL06 <= 85) {
			LevelManager.nivel06_estrellas = 1;
			Estrella1L06.SetActive(true);
			Estrella2L06.SetActive(false);
			Estrella3L06.SetActive(false);
			ButtonNM.SetActive(true);
		}
		if (LevelManager.coinsL06 >= 86 && LevelManager.coinsL06 <= 171) {
			LevelManager.nivel06_estrellas = 2;
			Estrella1L06.SetActive(true);
			Estrella2L06.SetActive(true);
			Estrella3L06.SetActive(false);
			ButtonNM.SetActive(true);
		} 
		if (LevelManager.coinsL06 == 172) {
			LevelManager.nivel06_estrellas = 3;
			Estrella1L06.SetActive(true);
			Estrella2L06.SetActive(true);
			Estrella3L06.SetActive(true);
			ButtonNM.SetActive(true);
		}
	}

	public void Mission05 ()
	{
		source.PlayOneShot (sound);
		SceneManager.LoadScene ("Level05"); 
	}

	public void Mission06 ()
	{
		source.PlayOneShot (sound);
		SceneManager.LoadScene ("Level06Prev"); 
	}

	public void GoMenu1()
	{
		source.PlayOneShot (sound);
		SceneManager.LoadScene ("Menu01");
	}

	public void GoMenu3 ()
	{
		source.PlayOneShot (sound);
		SceneManager.LoadScene ("Menu03");
	}

	public void Exit ()
	{
		source.PlayOneShot (sound);
		Application.Quit ();
	}
}
