/*
 * Keeps the Puerta03 and Llave03 pairs closed until a 2D collider enters the trigger. The entry
 * then shows their Open objects and plays the clip at the gate.
 */
using UnityEngine;

public class Gate03 : MonoBehaviour
{
    public GameObject Puerta03Close;
    public GameObject Puerta03Open;
    public GameObject Llave03Close;
    public GameObject Llave03Open;

    public AudioClip sound;
    protected Transform posicion;
    public float Volum = 1.0f;

    void Start()
    {
        Puerta03Close.SetActive(true);
        Puerta03Open.SetActive(false);
        Llave03Close.SetActive(true);
        Llave03Open.SetActive(false);

        posicion = transform;
    }

    /// <summary>
    /// Runs on every entry by any collider. Repeated entries leave the objects open and play the
    /// sound again each time.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col)
    {
        Puerta03Close.SetActive(false);
        Puerta03Open.SetActive(true);
        Llave03Close.SetActive(false);
        Llave03Open.SetActive(true);

        if (sound)
        {
            AudioSource.PlayClipAtPoint(sound, posicion.position, Volum);
        }
    }
}
