/*
 * Shows the Charla03 panel and sets timeScale to 0 when an object tagged Player enters this
 * trigger. Close hides it, destroys CajaCharla03 so it cannot reopen, and sets timeScale back to
 * 1.
 */
using UnityEngine;

public class Charla_03 : MonoBehaviour
{
    public GameObject CajaCharla03;
    public GameObject Charla03;

    // Start is called before the first frame update
    void Start()
    {
        Charla03.SetActive(false);
    }


    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.CompareTag("Player"))
        {
            Charla03.SetActive(true);
            Time.timeScale = 0f;
        }


    }

    public void Close()
    {
        Charla03.SetActive(false);
        Destroy(CajaCharla03);
        Time.timeScale = 1f;

    }
}
