/*
 * Two-step story screen: Start hides the second message, Mensaje2 swaps the first for the second,
 * and Continuar loads the Final scene. The button property looks up the Button on each read.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PostLevel12 : MonoBehaviour
{
    public Button button
    {
        get
        {
            return GetComponent<Button>();
        }
    }

    public GameObject message1;
    public GameObject message2;
    // Start is called before the first frame update
    void Start()
    {
        message2.SetActive(false);
    }



    public void Mensaje2()
    {
        message1.SetActive(false);
        message2.SetActive(true);
    }

    public void Continuar()
    {
        SceneManager.LoadScene("Final");

    }
}
