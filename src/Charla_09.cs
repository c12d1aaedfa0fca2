/*
 * Shows the Charla09 panel and sets timeScale to 0 when an object tagged Player enters this
 * trigger. Close hides it, destroys CajaCharla09 so it cannot reopen, and sets timeScale back to
 * 1.
 */
using UnityEngine;

public class Charla_09 : MonoBehaviour
{
    public GameObject CajaCharla09;
    public GameObject Charla09;

    // Start is called before the first frame update
    void Start()
    {
        Charla09.SetActive(false);
    }


    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.CompareTag("Player"))
        {
            Charla09.SetActive(true);
            Time.timeScale = 0f;
        }


    }

    public void Close()
    {
        Charla09.SetActive(false);
        Destroy(CajaCharla09);
        Time.timeScale = 1f;

    }
}
