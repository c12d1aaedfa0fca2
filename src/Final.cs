/*
 * Dialog buttons: mensaje01 swaps the first panel for the second, and end loads the Menu05 scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Final : MonoBehaviour
{
    public GameObject charla1;
    public GameObject charla2;

    public void mensaje01()
    {
        charla1.SetActive(false);
        charla2.SetActive(true);
    }

    public void end()
    {
        SceneManager.LoadScene("Menu05");

    }
}
