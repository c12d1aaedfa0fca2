/*
 * Shows the Charla02 panel and sets timeScale to 0 when an object tagged Player enters this
 * trigger. Close hides it, destroys CajaCharla02 so it cannot reopen, and sets timeScale back to
 * 1.
 */
using UnityEngine;

public class Charla_02 : MonoBehaviour
{
    public GameObject CajaCharla02;
    public GameObject Charla02;

    // Start is called before the first frame update
    void Start()
    {
        Charla02.SetActive(false);
    }


    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.CompareTag("Player"))
        {
            Charla02.SetActive(true);
            Time.timeScale = 0f;
        }


    }

    public void Close()
    {
        Charla02.SetActive(false);
        Destroy(CajaCharla02);
        Time.timeScale = 1f;

    }
}
