/*
 * Runs a timed puzzle in three parts: levers, rhombus/shield tiles and locks. Each part is a set
 * of paired GameObjects whose visibility is mirrored by 0/1 int flags. Button handlers swap a
 * pair's objects and flags together. Every frame, Update compares the flags with a fixed target
 * pattern per part and lights a letter for each match. Once all three letters are lit, it shows
 * the open button and sets Victory. Start pauses time until StartButton is pressed, and the
 * countdown reloads Level08 when it reaches zero.
 */
using UnityEngine;

using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Level08Mecanics : MonoBehaviour
{

    public GameObject Palanca01;
    public GameObject Palanca02;
    public GameObject Palanca03;
    public GameObject Palanca04;
    public GameObject Palanca05;
    public GameObject Palanca06;

    /// <summary>
    /// Lever flags come in pairs 01/04, 02/05 and 03/06; within each pair exactly one is 1. The
    /// handlers keep this by always writing both flags of a pair.
    /// </summary>
    public int p01;
    public int p02;
    public int p03;
    public int p04;
    public int p05;
    public int p06;


    public GameObject RomboTop;
    public GameObject RomboDer;
    public GameObject RomboIz;
    public GameObject RomboDown;

    public GameObject EscudoTop;
    public GameObject EscudoDer;
    public GameObject EscudoIz;
    public GameObject EscudoDown;

    /// <summary>
    /// Each rhombus flag pairs with the shield flag for the same side (rt/et, rd/ed, ri/ei,
    /// rdw/edw), with one of the two set to 1.
    /// </summary>
    public int rt;
    public int rd;
    public int ri;
    public int rdw;

    public int et;
    public int ed;
    public int ei;
    public int edw;


    public GameObject Lock0;
    public GameObject Lock1;
    public GameObject Lock2;
    public GameObject Lock3;

    public GameObject Lock4;
    public GameObject Lock5;
    public GameObject Lock6;
    public GameObject Lock7;

    /// <summary>
    /// Lock flags pair 00/04, 01/05, 02/06 and 03/07 in the same one-of-two way.
    /// </summary>
    public int lk00;
    public int lk01;
    public int lk02;
    public int lk03;

    public int lk04;
    public int lk05;
    public int lk06;
    public int lk07;


    public GameObject Letra01;
    public GameObject Letra02;
    public GameObject Letra03;
    public GameObject buttonAbrir;

    public int let01;
    public int let02;
    public int let03;
    /// <summary>
    /// Update sets this to 1 once all three letters are lit and never clears it; only OpenButton
    /// resets it to 0.
    /// </summary>
    public int Victory;

    public Text UIText;
    public int tiempoToText;
    /// <summary>
    /// Seconds left. The display shows 11 while time is paused and 10 from the first unpaused
    /// frame, because the value is truncated.
    /// </summary>
    public float time = 11f;


    public GameObject panelIntro;
    public GameObject buttonStart;



    void Start()
    {

        // Freezes scaled time so the countdown cannot advance while the intro panel is up.
        Time.timeScale = 0;

        //Variables de las palancas
        p01 = 1;
        p02 = 1;
        p03 = 1;
        p04 = 0;
        p05 = 0;
        p06 = 0;

        //Variables de los diamantes y los patatines
        rt = 1;
        rd = 1;
        ri = 1;
        rdw = 1;

        et = 0;
        ed = 0;
        ei = 0;
        edw = 0;

        //Variables de los candados
        lk00 = 1;
        lk01 = 1;
        lk02 = 1;
        lk03 = 1;

        lk04 = 0;
        lk05 = 0;
        lk06 = 0;
        lk07 = 0;

        //Variables de las letras
        let01 = 0;
        let02 = 0;
        let03 = 0;

        //Desactivar parte 2 de las palancas
        Palanca01.SetActive(true);
        Palanca02.SetActive(true);
        Palanca03.SetActive(true);
        Palanca04.SetActive(false);
        Palanca05.SetActive(false);
        Palanca06.SetActive(false);

        //Desactivar parte 2 de los diamantes y patatines
        RomboTop.SetActive(true);
        RomboDer.SetActive(true);
        RomboIz.SetActive(true);
        RomboDown.SetActive(true);

        EscudoTop.SetActive(false);
        EscudoDer.SetActive(false);
        EscudoIz.SetActive(false);
        EscudoDown.SetActive(false);

        //Desactivar parte 2 de los candados
        Lock0.SetActive(true);
        Lock1.SetActive(true);
        Lock2.SetActive(true);
        Lock3.SetActive(true);

        Lock4.SetActive(false);
        Lock5.SetActive(false);
        Lock6.SetActive(false);
        Lock7.SetActive(false);

        //Desactivar las letras y el botón
        Letra01.SetActive(false);
        Letra02.SetActive(false);
        Letra03.SetActive(false);
        buttonAbrir.SetActive(false);

        panelIntro.SetActive(true);
    }



    void Update()
    {

        // The lever target is pairs 1 and 3 switched to their second object, with pair 2
        // untouched. Example: from the start, Palanca01Mec and Palanca03Mec give p01=0, p04=1,
        // p03=0, p06=1, while p02=1 and p05=0, which matches.
        if (p01 == 0 & p02 == 1 && p03 == 0 && p04 == 1 && p05 == 0 && p06 == 1)
        {
            Letra01.SetActive(true);
            let01 = 1;
        }
        else
        {
            // Letters are recomputed every frame, so undoing part of a solution hides its letter
            // again.
            Letra01.SetActive(false);
            let01 = 0;
        }

        // The rhombus target is only the bottom tile swapped to its shield; swapping any other
        // side clears this letter.
        if (rt == 1 && rd == 1 && ri == 1 && rdw == 0 && et == 0 && ed == 0 && ei == 0 && edw == 1)
        {
            Letra02.SetActive(true);
            let02 = 1;
        }
        else
        {
            Letra02.SetActive(false);
            let02 = 0;
        }

        // The lock target is only Lock3 swapped to Lock7, with the other three locks on their
        // first object.
        if (lk00 == 1 && lk01 == 1 && lk02 == 1 && lk03 == 0 && lk04 == 0 && lk05 == 0 && lk06 == 0 && lk07 == 1)
        {
            Letra03.SetActive(true);
            let03 = 1;
        }
        else
        {
            Letra03.SetActive(false);
            let03 = 0;
        }

        // This branch has no else. Once it is reached, the open button stays visible and Victory
        // stays 1, even if a part is undone later.
        if (let01 == 1 && let02 == 1 && let03 == 1)
        {
            buttonAbrir.SetActive(true);
            Victory = 1;
        }

        // Time.deltaTime is scaled, so it is 0 while timeScale is 0 and the countdown only moves
        // after StartButton.
        time -= Time.deltaTime;
        // The int cast truncates toward zero, so 10.7 shows as 10 and the final half second shows
        // 0.
        tiempoToText = (int)time;
        UIText.text = tiempoToText.ToString();

        if (time <= 0)
        {
            // Loading the scene again runs Start again, which resets all flags and pauses once
            // more.
            SceneManager.LoadScene("Level08");
        }
    }

    //Palancas
    public void Palanca01Mec()
    {
        // Each first-object handler swaps one pair's visible object and both flags together.
        // Calling it twice in a row leaves the same state.
        Palanca01.SetActive(false);
        Palanca04.SetActive(true);
        p01 = 0;
        p04 = 1;
    }

    public void Palanca02Mec()
    {
        Palanca02.SetActive(false);
        Palanca05.SetActive(true);
        p02 = 0;
        p05 = 1;
    }

    public void Palanca03Mec()
    {
        Palanca03.SetActive(false);
        Palanca06.SetActive(true);
        p03 = 0;
        p06 = 1;
    }

    public void Palanca04Mec()
    {
        // Each second-object handler undoes the matching first-object handler, so every pair can
        // be toggled back and forth.
        Palanca01.SetActive(true);
        Palanca04.SetActive(false);
        p04 = 0;
        p01 = 1;
    }

    public void Palanca05Mec()
    {
        Palanca02.SetActive(true);
        Palanca05.SetActive(false);
        p05 = 0;
        p02 = 1;
    }

    public void Palanca06Mec()
    {
        Palanca03.SetActive(true);
        Palanca06.SetActive(false);
        p06 = 0;
        p03 = 1;
    }

    //Diamantes
    public void RomboTopMec()
    {
        RomboTop.SetActive(false);
        EscudoTop.SetActive(true);
        rt = 0;
        et = 1;
    }

    public void RomboDerMec()
    {
        RomboDer.SetActive(false);
        EscudoDer.SetActive(true);
        rd = 0;
        ed = 1;
    }

    public void RomboIzMec()
    {
        RomboIz.SetActive(false);
        EscudoIz.SetActive(true);
        ri = 0;
        ei = 1;
    }

    public void RomboDownMec()
    {
        RomboDown.SetActive(false);
        EscudoDown.SetActive(true);
        rdw = 0;
        edw = 1;
    }

    public void EscudoTopMec()
    {
        RomboTop.SetActive(true);
        EscudoTop.SetActive(false);
        rt = 1;
        et = 0;
    }

    public void EscudoDerMec()
    {
        RomboDer.SetActive(true);
        EscudoDer.SetActive(false);
        rd = 1;
        ed = 0;
    }

    public void EscudoIzMec()
    {
        RomboIz.SetActive(true);
        EscudoIz.SetActive(false);
        ri = 1;
        ei = 0;
    }

    public void EscudoDownMec()
    {
        RomboDown.SetActive(true);
        EscudoDown.SetActive(false);
        rdw = 1;
        edw = 0;
    }

    // Candados
    public void LockButton0()
    {
        // The lock handlers follow the same pattern: LockButton0–3 swap a lock to its second
        // object, and LockButton4–7 swap it back.
        Lock0.SetActive(false);
        Lock4.SetActive(true);
        lk00 = 0;
        lk04 = 1;
    }

    public void LockButton1()
    {
        Lock1.SetActive(false);
        Lock5.SetActive(true);
        lk01 = 0;
        lk05 = 1;
    }

    public void LockButton2()
    {
        Lock2.SetActive(false);
        Lock6.SetActive(true);
        lk02 = 0;
        lk06 = 1;
    }

    public void LockButton3()
    {
        Lock3.SetActive(false);
        Lock7.SetActive(true);
        lk03 = 0;
        lk07 = 1;
    }

    // Parte 2 de los candados
    public void LockButton4()
    {
        Lock4.SetActive(false);
        Lock0.SetActive(true);
        lk00 = 1;
        lk04 = 0;
    }

    public void LockButton5()
    {
        Lock5.SetActive(false);
        Lock1.SetActive(true);
        lk01 = 1;
        lk05 = 0;
    }

    public void LockButton6()
    {
        Lock6.SetActive(false);
        Lock2.SetActive(true);
        lk02 = 1;
        lk06 = 0;
    }

    public void LockButton7()
    {
        Lock7.SetActive(false);
        Lock3.SetActive(true);
        lk03 = 1;
        lk07 = 0;
    }

    public void OpenButton()
    {
        // The open button only becomes active after Victory is set to 1. Pressing it therefore
        // stores 1 as level 8's coin value, and Save writes it to disk before the scene changes.
        LevelManager.coinsL08 = Victory;
        PlayerPrefs.SetInt("SavedCoinsL08", LevelManager.coinsL08);
        PlayerPrefs.Save();

        Victory = 0;

        SceneManager.LoadScene("Level08End");
    }

    public void StartButton()
    {
        panelIntro.SetActive(false);

        // Restores normal time, which starts the countdown in Update.
        Time.timeScale = 1;
    }
}
