/*
 * Holds two scene references and a button handler that loads the Level08 scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PreLevel08 : MonoBehaviour
{
    public GameObject aislinn;
    public GameObject charla1;

    public void button()
    {
        SceneManager.LoadScene("Level08");

    }

}
