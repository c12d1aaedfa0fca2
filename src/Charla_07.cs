/*
 * Shows the Charla07 panel and sets timeScale to 0 when an object tagged Player enters this
 * trigger. Close hides it, destroys CajaCharla07 so it cannot reopen, and sets timeScale back to
 * 1.
 */
using UnityEngine;

public class Charla_07 : MonoBehaviour
{
    public GameObject CajaCharla07;
    public GameObject Charla07;

    // Start is called before the first frame update
    void Start()
    {
        Charla07.SetActive(false);
    }


    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.CompareTag("Player"))
        {
            Charla07.SetActive(true);
            Time.timeScale = 0f;
        }


    }

    public void Close()
    {
        Charla07.SetActive(false);
        Destroy(CajaCharla07);
        Time.timeScale = 1f;

    }
}
