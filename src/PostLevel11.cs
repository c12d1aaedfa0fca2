/*
 * mensaje01 hides the dialog and the aislinn object and shows the button and enemies objects; end
 * loads the Level11EndTravel scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PostLevel11 : MonoBehaviour
{
    public GameObject aislinn;
    public GameObject enemies;
    public GameObject charla1;

    public GameObject button;

    public void mensaje01()
    {
        charla1.SetActive(false);
        button.SetActive(true);
        aislinn.SetActive(false);
        enemies.SetActive(true);
    }

    public void end()
    {
        SceneManager.LoadScene("Level11EndTravel");

    }
}
