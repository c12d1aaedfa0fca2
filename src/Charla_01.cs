/*
 * Shows the Charla01 panel and freezes game time (timeScale 0) when an object tagged Player enters
 * this trigger. Close hides the panel, destroys CajaCharla01 so it cannot fire again, and restores
 * timeScale to 1.
 */
using UnityEngine;

public class Charla_01 : MonoBehaviour
{
    public GameObject CajaCharla01;
    public GameObject Charla01;

    // Start is called before the first frame update
    void Start()
    {
        Charla01.SetActive(false);
    }


    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.CompareTag("Player"))
        {
            Charla01.SetActive(true);
            Time.timeScale = 0f;
        }


    }

    public void Close()
    {
        Charla01.SetActive(false);
        Destroy(CajaCharla01);
        Time.timeScale = 1f;

    }
}
