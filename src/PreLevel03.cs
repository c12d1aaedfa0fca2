/*
 * button01 replaces the first dialogue panel with the second and shows enemies; button02 then
 * loads Level03.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PreLevel03 : MonoBehaviour {

	public GameObject aislinn;
	public GameObject charla1;
	public GameObject charla2;
	public GameObject enemies;

	public void button01(){
		aislinn.SetActive (false);
		charla1.SetActive (false);
		charla2.SetActive (true);
		enemies.SetActive (true);
	}

	public void button02(){
		SceneManager.LoadScene ("Level03");
	}
}
