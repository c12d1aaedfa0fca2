/*
 * Holds game-wide progress in static fields: per-level star counts, per-level coin totals and a
 * few counters. Static fields belong to the class rather than to any instance, so they last for
 * the whole run across scene loads.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour
{
    /// <summary>
    /// Star counts are set, not added to, each time the map starts, so they hold the saved score's
    /// stars.
    /// </summary>
    public static int nivel01_estrellas = 0;
    public static int nivel02_estrellas;
    public static int nivel03_estrellas;
    public static int nivel04_estrellas;
    public static int nivel05_estrellas;
    public static int nivel06_estrellas;
    public static int nivel07_estrellas;
    public static int nivel08_estrellas;
    public static int nivel09_estrellas;
    public static int nivel10_estrellas;
    public static int nivel11_estrellas;
    public static int nivel12_estrellas;

    /// <summary>
    /// M01.Awake loads coinsL01 to coinsL04 from PlayerPrefs. Level08Mecanics.OpenButton writes
    /// coinsL08 and saves it under SavedCoinsL08.
    /// </summary>
    public static int coinsL01;
    public static int coinsL02;
    public static int coinsL03;
    public static int coinsL04;
    public static int coinsL05;
    public static int coinsL06;
    public static int coinsL07;
    public static int coinsL08;
    public static int coinsL09;
    public static int coinsL10;
    public static int coinsL11;
    public static int coinsL12;

    public static int mapCounter;

    public static int torchCounter;

    public static int kyleOrbe;

    public static int KyleDead;
}
