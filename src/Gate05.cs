/*
 * Shows Puerta05 and Llave05 closed at Start. Any collider entering the trigger opens both and, if
 * a clip is set, plays it.
 */
using UnityEngine;

public class Gate05 : MonoBehaviour
{
    public GameObject Puerta05Close;
    public GameObject Puerta05Open;
    public GameObject Llave05Close;
    public GameObject Llave05Open;

    public AudioClip sound;
    protected Transform posicion;
    public float Volum = 1.0f;

    void Start()
    {
        Puerta05Close.SetActive(true);
        Puerta05Open.SetActive(false);
        Llave05Close.SetActive(true);
        Llave05Open.SetActive(false);

        posicion = transform;
    }

    /// <summary>
    /// There is no check on who entered, and the swap has no once-only guard. A second entry
    /// repeats everything, including the sound.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col)
    {
        Puerta05Close.SetActive(false);
        Puerta05Open.SetActive(true);
        Llave05Close.SetActive(false);
        Llave05Open.SetActive(true);

        if (sound)
        {
            AudioSource.PlayClipAtPoint(sound, posicion.position, Volum);
        }
    }
}
