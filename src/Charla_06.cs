/*
 * Shows the Charla06 panel and sets timeScale to 0 when an object tagged Player enters this
 * trigger. Close hides it, destroys CajaCharla06 so it cannot reopen, and sets timeScale back to
 * 1.
 */
using UnityEngine;

public class Charla_06 : MonoBehaviour
{
    public GameObject CajaCharla06;
    public GameObject Charla06;

    // Start is called before the first frame update
    void Start()
    {
        Charla06.SetActive(false);
    }


    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.CompareTag("Player"))
        {
            Charla06.SetActive(true);
            Time.timeScale = 0f;
        }


    }

    public void Close()
    {
        Charla06.SetActive(false);
        Destroy(CajaCharla06);
        Time.timeScale = 1f;

    }
}
