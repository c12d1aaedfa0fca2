/*
 * Shows the Charla05 panel and sets timeScale to 0 when an object tagged Player enters this
 * trigger. Close hides it, destroys CajaCharla05 so it cannot reopen, and sets timeScale back to
 * 1.
 */
using UnityEngine;

public class Charla_05 : MonoBehaviour
{
    public GameObject CajaCharla05;
    public GameObject Charla05;

    // Start is called before the first frame update
    void Start()
    {
        Charla05.SetActive(false);
    }


    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.CompareTag("Player"))
        {
            Charla05.SetActive(true);
            Time.timeScale = 0f;
        }


    }

    public void Close()
    {
        Charla05.SetActive(false);
        Destroy(CajaCharla05);
        Time.timeScale = 1f;

    }
}
