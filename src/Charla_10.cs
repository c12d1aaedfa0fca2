/*
 * Two-page dialog that opens Charla10 and sets timeScale to 0 when an object tagged Player enters.
 * OpenCharla11 swaps to the second page while time stays frozen. Close hides Charla11, destroys
 * CajaCharla10 and sets timeScale back to 1.
 */
using UnityEngine;

public class Charla_10 : MonoBehaviour
{
    public GameObject CajaCharla10;
    public GameObject Charla10;
    public GameObject Charla11;

    // Start is called before the first frame update
    void Start()
    {
        Charla10.SetActive(false);
        Charla11.SetActive(false);
    }


    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.CompareTag("Player"))
        {
            Charla10.SetActive(true);
            Time.timeScale = 0f;
        }


    }

    public void OpenCharla11()
    {
        Charla10.SetActive(false);
        Charla11.SetActive(true);


    }

    public void Close()
    {
        Charla11.SetActive(false);
        Destroy(CajaCharla10);
        Time.timeScale = 1f;

    }
}
