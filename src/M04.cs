/*
 * Drives the level-select menu for Level10 and Level11. Awake loads both saved coin totals from
 * PlayerPrefs into LevelManager and hides ButtonL11 and ButtonNM. Start converts each total into a
 * rating from 1 to 3, shows that many Estrella objects and re-enables the following button. The
 * public methods play the click sound before loading a scene or quitting.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class M04 : MonoBehaviour {

	public GameObject ButtonNM;
	public GameObject ButtonPM;
	public GameObject ButtonQG;
	public GameObject ButtonL10;
	public GameObject ButtonL11;

	public GameObject BarraL10;
	public GameObject BarraL11;
	public GameObject Estrella1L10;
	public GameObject Estrella2L10;
	public GameObject Estrella3L10;
	public GameObject Estrella1L11;
	public GameObject Estrella2L11;
	public GameObject Estrella3L11;

	public AudioClip sound;
	/// <summary>
	/// Fetched fresh on each access; Start adds the component first, so a call made before Start
	/// would see null.
	/// </summary>
	private AudioSource source { get { return GetComponent<AudioSource>(); } }

	void Awake ()
	{
		LevelManager.coinsL10 = PlayerPrefs.GetInt ("SavedCoinsL10");
		LevelManager.coinsL11 = PlayerPrefs.GetInt ("SavedCoinsL11");
		ButtonL11.SetActive (false);
		ButtonNM.SetActive (false);
	}

	void Start ()
	{
		gameObject.AddComponent<AudioSource> ();
		source.clip = sound;
		source.playOnAwake = false;

		// mapCounter is not loaded in this class, so this check uses whatever LevelManager already
		// holds, such as the value M03.Awake loaded.
		if (LevelManager.coinsL10 == 0 && LevelManager.mapCounter == 0) {
			Estrella1L10.SetActive(false);
			Estrella2L10.SetActive(false);
			Estrella3L10.SetActive(false);
		} 
		// Level10 bands: 1–100 coins is rating 1, 101–203 is 2, exactly 204 is 3; e.g. 150 sets
		// nivel10_estrellas to 2. Any rating unlocks ButtonL11.
		if (LevelManager.coinsL10 >= 1 && LevelManager.coinsL10 <= 100) {
			LevelManager.nivel10_estrellas = 1;
			Estrella1L10.SetActive(true);
			Estrella2L10.SetActive(false);
			Estrella3L10.SetActive(false);
			ButtonL11.SetActive(true);
		}
		if (LevelManager.coinsL10 >= 101 && LevelManager.coinsL10 <= 203) {
			LevelManager.nivel10_estrellas = 2;
			Estrella1L10.SetActive(true);
			Estrella2L10.SetActive(true);
			Estrella3L10.SetActive(false);
			ButtonL11.SetActive(true);
		} 
		if (LevelManager.coinsL10 == 204) {
			LevelManager.nivel10_estrellas = 3;
			Estrella1L10.SetActive(true);
			Estrella2L10.SetActive(true);
			Estrella3L10.SetActive(true);
			ButtonL11.SetActive(true);
		}
		if (LevelManager.coinsL11 == 0) {
			Estrella1L11.SetActive(false);
			Estrella2L11.SetActive(false);
			Estrella3L11.SetActive(false);
		} 
		// Level11 bands are 1–19, 20–39 and exactly 40; any rating unlocks ButtonNM.
		if (LevelManager.coinsL11 >= 1 && LevelManager.coinsL11 <= 19) {
			LevelManager.nivel11_estrellas = 1;
			Estrella1L11.SetActive(true);
			Estrella2L11.SetActive(false);
			Estrella3L11.SetActive(false);
			ButtonNM.SetActive(true);
		}
		if (LevelManager.coinsL11 >= 20 && LevelManager.coinsL11 <= 39) {
			LevelManager.nivel11_estrellas = 2;
			Estrella1L11.SetActive(true);
			Estrella2L11.SetActive(true);
			Estrella3L11.SetActive(false);
			ButtonNM.SetActive(true);
		} 
		if (LevelManager.coinsL11 == 40) {
			LevelManager.nivel11_estrellas = 3;
			Estrella1L11.SetActive(true);
			Estrella2L11.SetActive(true);
			Estrella3L11.SetActive(true);
			ButtonNM.SetActive(true);
		}
	}

	public void Mission10 ()
	{
		source.PlayOneShot (sound);
		SceneManager.LoadScene ("Level10Prev"); 
	}

	public void Mission11 ()
	{
		source.PlayOneShot (sound);
		SceneManager.LoadScene ("Level11Prev"); 
	}

	public void GoMenu3()
	{
		source.PlayOneShot (sound);
		SceneManager.LoadScene ("Menu03");
	}

	public void GoMenu5 ()
	{
		source.PlayOneShot (sound);
		SceneManager.LoadScene ("Menu05");
	}

	public void Exit ()
	{
		source.PlayOneShot (sound);
		Application.Quit ();
	}
}
