/*
 * Shows the Charla08 panel and sets timeScale to 0 when an object tagged Player enters this
 * trigger. Close hides it, destroys CajaCharla08 so it cannot reopen, and sets timeScale back to
 * 1.
 */
using UnityEngine;

public class Charla_08 : MonoBehaviour
{
    public GameObject CajaCharla08;
    public GameObject Charla08;

    // Start is called before the first frame update
    void Start()
    {
        Charla08.SetActive(false);
    }


    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.CompareTag("Player"))
        {
            Charla08.SetActive(true);
            Time.timeScale = 0f;
        }


    }

    public void Close()
    {
        Charla08.SetActive(false);
        Destroy(CajaCharla08);
        Time.timeScale = 1f;

    }
}
