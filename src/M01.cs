/*
 * Builds the first map screen from saved progress. Awake copies the saved coin totals for levels
 * 1–4 into LevelManager and hides the later buttons. Start, which Unity calls after Awake, turns
 * each total into zero to three visible stars, records the star count and reveals the next level's
 * button. The mission handlers play the click clip, then load a scene.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class M01 : MonoBehaviour
{
    public GameObject ButtonNM;
    public GameObject ButtonQG;

    public GameObject ButtonL01;
    public GameObject ButtonL02;
    public GameObject ButtonL03;
    public GameObject ButtonL04;

    public GameObject BarraL01;
    public GameObject BarraL02;
    public GameObject BarraL03;
    public GameObject BarraL04;

    private AudioSource source
    {
        get { return GetComponent<AudioSource>(); }
    }

    public GameObject Estrella1L01;
    public GameObject Estrella2L01;
    public GameObject Estrella3L01;
    public GameObject Estrella1L02;
    public GameObject Estrella2L02;
    public GameObject Estrella3L02;
    public GameObject Estrella1L03;
    public GameObject Estrella2L03;
    public GameObject Estrella3L03;
    public GameObject Estrella1L04;
    public GameObject Estrella2L04;
    public GameObject Estrella3L04;

    public AudioClip sound;

    void Awake()
    {
        // GetInt returns 0 for a missing key. A fresh or wiped save therefore shows no stars and
        // leaves only the level 1 button, in its scene state.
        LevelManager.coinsL01 = PlayerPrefs.GetInt("SavedCoinsL01");
        LevelManager.coinsL02 = PlayerPrefs.GetInt("SavedCoinsL02");
        LevelManager.coinsL03 = PlayerPrefs.GetInt("SavedCoinsL03");
        LevelManager.coinsL04 = PlayerPrefs.GetInt("SavedCoinsL04");
        
        // Everything past level 1 starts hidden; Start re-enables only what the saved coins have
        // earned.
        ButtonL02.SetActive(false);
        ButtonL03.SetActive(false);
        ButtonL04.SetActive(false);

        ButtonNM.SetActive(false);
    }

    void Start()
    {
        // source looks the component up on every access, so it can only be used after this
        // AddComponent.
        gameObject.AddComponent<AudioSource>();
        source.clip = sound;
        source.playOnAwake = false;

        // Zero coins hides all three stars and leaves both nivel01_estrellas and ButtonL02 as they
        // were.
        if (LevelManager.coinsL01 == 0) {
            Estrella1L01.SetActive(false);
            Estrella2L01.SetActive(false);
            Estrella3L01.SetActive(false);
        }

        // Level 1 bands are 1–11 coins for one star, 12–44 for two and exactly 45 for three.
        // Example: 30 coins falls in the second band, so two stars show and ButtonL02 appears. A
        // total above 45 or below 0 matches no band, leaving the stars in their scene state and
        // the button hidden.
        if (LevelManager.coinsL01 >= 1 && LevelManager.coinsL01 <= 11) {
            // Sets the static value, so reloading the map keeps it the same.
            LevelManager.nivel01_estrellas = 1;
            Estrella1L01.SetActive(true);
            Estrella2L01.SetActive(false);
            Estrella3L01.SetActive(false);

            ButtonL02.SetActive(true);
        }

        if (LevelManager.coinsL01 >= 12 && LevelManager.coinsL01 <= 44) {
            LevelManager.nivel01_estrellas = 2;
            Estrella1L01.SetActive(true);
            Estrella2L01.SetActive(true);
            Estrella3L01.SetActive(false);

            ButtonL02.SetActive(true);
        }

        if (LevelManager.coinsL01 == 45) {
            LevelManager.nivel01_estrellas = 3;
            Estrella1L01.SetActive(true);
            Estrella2L01.SetActive(true);
            Estrella3L01.SetActive(true);

            ButtonL02.SetActive(true);
        }

        if (LevelManager.coinsL02 == 0) {
            Estrella1L02.SetActive(false);
            Estrella2L02.SetActive(false);
            Estrella3L02.SetActive(false);
        }

        // Level 2 bands are 1–29, 30–65 and exactly 66; any star shows ButtonL03.
        if (LevelManager.coinsL02 >= 1 && LevelManager.coinsL02 <= 29) {
            LevelManager.nivel02_estrellas = 1;
            Estrella1L02.SetActive(true);
            Estrella2L02.SetActive(false);
            Estrella3L02.SetActive(false);

            ButtonL03.SetActive(true);
        }

        if (LevelManager.coinsL02 >= 30 && LevelManager.coinsL02 <= 65) {
            LevelManager.nivel02_estrellas = 2;
            Estrella1L02.SetActive(true);
            Estrella2L02.SetActive(true);
            Estrella3L02.SetActive(false);

            ButtonL03.SetActive(true);
        }

        if (LevelManager.coinsL02 == 66) {
            LevelManager.nivel02_estrellas = 3;
            Estrella1L02.SetActive(true);
            Estrella2L02.SetActive(true);
            Estrella3L02.SetActive(true);

            ButtonL03.SetActive(true);
        }

        if (LevelManager.coinsL03 == 0) {
            Estrella1L03.SetActive(false);
            Estrella2L03.SetActive(false);
            Estrella3L03.SetActive(false);
        }

        // Level 3 bands are 1–8, 9–19 and exactly 20. Only the three-star total of 20 shows
        // ButtonL04; one or two stars keep it hidden.
        if (LevelManager.coinsL03 >= 1 && LevelManager.coinsL03 <= 8) {
            LevelManager.nivel03_estrellas = 1;
            Estrella1L03.SetActive(true);
            Estrella2L03.SetActive(false);
            Estrella3L03.SetActive(false);

            ButtonL04.SetActive(false);
        }

        if (LevelManager.coinsL03 >= 9 && LevelManager.coinsL03 <= 19) {
            LevelManager.nivel03_estrellas = 2;
            Estrella1L03.SetActive(true);
            Estrella2L03.SetActive(true);
            Estrella3L03.SetActive(false);

            ButtonL04.SetActive(false);
        }

        if (LevelManager.coinsL03 == 20) {
            LevelManager.nivel03_estrellas = 3;
            Estrella1L03.SetActive(true);
            Estrella2L03.SetActive(true);
            Estrella3L03.SetActive(true);

            ButtonL04.SetActive(true);
        }

        if (LevelManager.coinsL04 == 0)
        {
            Estrella1L04.SetActive(false);
            Estrella2L04.SetActive(false);
            Estrella3L04.SetActive(false);
        }

        // Level 4 bands are 1–52, 53–105 and exactly 106; any star shows ButtonNM.
        if (LevelManager.coinsL04 >= 1 && LevelManager.coinsL04 <= 52) {
            LevelManager.nivel04_estrellas = 1;
            Estrella1L04.SetActive(true);
            Estrella2L04.SetActive(false);
            Estrella3L04.SetActive(false);

            ButtonNM.SetActive(true);
        }

        if (LevelManager.coinsL04 >= 53 && LevelManager.coinsL04 <= 105) {
            LevelManager.nivel04_estrellas = 2;
            Estrella1L04.SetActive(true);
            Estrella2L04.SetActive(true);
            Estrella3L04.SetActive(false);

            ButtonNM.SetActive(true);
        }

        if (LevelManager.coinsL04 == 106) {
            LevelManager.nivel04_estrellas = 3;
            Estrella1L04.SetActive(true);
            Estrella2L04.SetActive(true);
            Estrella3L04.SetActive(true);

            ButtonNM.SetActive(true);
        }
        
    }

    public void Mission01()
    {
        source.PlayOneShot(sound);
        SceneManager.LoadScene("Level01");
    }

    public void Mission02()
    {
        source.PlayOneShot(sound);
        SceneManager.LoadScene("Level02");
    }
    
    public void Mission03()
    {
        source.PlayOneShot(sound);
        // Level 3 is entered through the Level03Prev scene.
        SceneManager.LoadScene("Level03Prev");
    }

    public void Mission04()
    {
        source.PlayOneShot(sound);
        SceneManager.LoadScene("Level04");
    }

    public void GoMenu2()
    {
        source.PlayOneShot(sound);
        SceneManager.LoadScene("Menu02");
    }

    public void Exit()
    {
        source.PlayOneShot(sound);
        // Application.Quit has no effect when running inside the Unity editor.
        Application.Quit();
    }
}
