/*
 * Holds two scene references and a button handler that loads the Menu03 scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PostLevel08 : MonoBehaviour
{
    public GameObject aislinn;
    public GameObject charla1;

    public void button()
    {
        SceneManager.LoadScene("Menu03");

    }

}
