/*
 * Opens the Puerta01 door and Llave01 key. Start shows their Close objects and hides the Open
 * ones. Any 2D collider entering this trigger, not only the player, switches all four objects to
 * Open.
 */
using UnityEngine;

public class Gate01 : MonoBehaviour
{
    public GameObject Puerta01Close;
    public GameObject Puerta01Open;
    public GameObject Llave01Close;
    public GameObject Llave01Open;

    public AudioClip sound;
    protected Transform posicion;
    public float Volum = 1.0f;


    void Start()
    {
        Puerta01Close.SetActive(true);
        Puerta01Open.SetActive(false);
        Llave01Close.SetActive(true);
        Llave01Open.SetActive(false);

        posicion = transform;
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        Puerta01Close.SetActive(false);
        Puerta01Open.SetActive(true);
        Llave01Close.SetActive(false);
        Llave01Open.SetActive(true);

        // The clip is optional; with none assigned the swap still happens, just silently, at the
        // gate's own position.
        if (sound)
        {
            AudioSource.PlayClipAtPoint(sound, posicion.position, Volum);
        }
    }
}
