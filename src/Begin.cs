/*
 * Runs the title menu. New Game hides the three main buttons and shows a Yes/No confirmation; Yes
 * erases all PlayerPrefs and loads IntroBegin, and No restores the main buttons. Load Game goes to
 * Menu01 and Quit exits. Every handler first plays the click clip through the AudioSource that
 * Start adds.
 */
using UnityEngine;

using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Begin : MonoBehaviour{
    private Button button
    {
        get { return GetComponent<Button>(); }
    }

    /// <summary>
    /// Looks the component up on every access instead of caching it, so it can only play sound
    /// after Start has run AddComponent.
    /// </summary>
    private AudioSource source
    {
        get { return GetComponent<AudioSource>(); }
    }

    public GameObject ButtonNG;
    public GameObject ButtonLG;
    public GameObject ButtonQG;

    public GameObject Text;
    public GameObject ButtonY;
    public GameObject ButtonN;

    public AudioClip sound;

    void Start()
    {
        gameObject.AddComponent<AudioSource>();
        source.clip = sound;
        source.playOnAwake = false;

        Text.SetActive(false);
        ButtonY.SetActive(false);
        ButtonN.SetActive(false);
    }

    public void NewGame()
    {
        source.PlayOneShot(sound);

        Text.SetActive(true);
        ButtonY.SetActive(true);
        ButtonN.SetActive(true);

        ButtonNG.SetActive(false);
        ButtonLG.SetActive(false);
        ButtonQG.SetActive(false);
    }

    public void LoadGame()
    {
        source.PlayOneShot(sound);
        SceneManager.LoadScene("Menu01");
    }

    public void QuitGame()
    {
        source.PlayOneShot(sound);
        Application.Quit();
    }

    public void Yes()
    {
        source.PlayOneShot(sound);
        // Erases every saved key, including the SavedCoins totals that M01 reads for stars and
        // unlocks, so the map starts from nothing.
        PlayerPrefs.DeleteAll();
        SceneManager.LoadScene("IntroBegin");
    }

    public void No()
    {
        source.PlayOneShot(sound);

        Text.SetActive(false);
        ButtonY.SetActive(false);
        ButtonN.SetActive(false);

        ButtonNG.SetActive(true);
        ButtonLG.SetActive(true);
        ButtonQG.SetActive(true);
    }
}
