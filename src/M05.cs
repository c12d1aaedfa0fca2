/*
 * Drives the last level-select menu, for Level12 only. Awake loads the saved coin total and the
 * KyleDead flag from PlayerPrefs into LevelManager. Start shows one to three Estrella objects by
 * coin band, but only once KyleDead is 1. The public methods play the click sound, then load a
 * scene or quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class M05 : MonoBehaviour {

	public GameObject ButtonPM;
	public GameObject ButtonQG;
	public GameObject ButtonL12;

	public GameObject BarraL12;
	public GameObject Estrella1L12;
	public GameObject Estrella2L12;
	public GameObject Estrella3L12;

	public AudioClip sound;
	/// <summary>
	/// Looked up on each access, so it only resolves after the AddComponent call in Start.
	/// </summary>
	private AudioSource source { get { return GetComponent<AudioSource>(); } }

	void Awake ()
	{
		LevelManager.coinsL12 = PlayerPrefs.GetInt ("SavedCoinsL12");
		LevelManager.KyleDead = PlayerPrefs.GetInt ("SavedKyleDead");
	}

	void Start ()
	{
		gameObject.AddComponent<AudioSource> ();
		source.clip = sound;
		source.playOnAwake = false;

		if (LevelManager.coinsL12 == 0) {
			Estrella1L12.SetActive(false);
			Estrella2L12.SetActive(false);
			Estrella3L12.SetActive(false);
		} 
		// A rating needs KyleDead == 1: coins 1–56 give 1, 57–114 give 2 and exactly 115 gives 3;
		// e.g. 60 coins with KyleDead at 0 matches no branch.
		if (LevelManager.coinsL12 >= 1 && LevelManager.coinsL12 <= 56 && LevelManager.KyleDead == 1) {
			LevelManager.nivel12_estrellas = 1;
			Estrella1L12.SetActive(true);
			Estrella2L12.SetActive(false);
			Estrella3L12.SetActive(false);
		}
		if (LevelManager.coinsL12 >= 57 && LevelManager.coinsL12 <= 114 && LevelManager.KyleDead == 1) {
			LevelManager.nivel12_estrellas = 2;
			Estrella1L12.SetActive(true);
			Estrella2L12.SetActive(true);
			Estrella3L12.SetActive(false);
		} 
		if (LevelManager.coinsL12 == 115 && LevelManager.KyleDead == 1) {
			LevelManager.nivel12_estrellas = 3;
			Estrella1L12.SetActive(true);
			Estrella2L12.SetActive(true);
			Estrella3L12.SetActive(true);
		}
	}

	public void Mission12 ()
	{
		source.PlayOneShot (sound);
		SceneManager.LoadScene ("Level12"); 
	}

	public void GoMenu4()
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
