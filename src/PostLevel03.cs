/*
 * Steps a post-level scene through its dialogue: button1 swaps charla1 for charla2 and shows
 * enemies, button2 brings back the elements with aislinn2 and charla3, and button3 returns to
 * Menu01.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PostLevel03 : MonoBehaviour {

	public GameObject aislinn1;
	public GameObject aislinn2;
	public GameObject charla1;
	public GameObject charla2;
	public GameObject charla3;
	public GameObject elements;
	public GameObject enemies;

	public void button1(){
		aislinn1.SetActive (false);
		elements.SetActive (false);
		charla1.SetActive (false);
		charla2.SetActive (true);
		enemies.SetActive (true);
	}

	public void button2(){
		aislinn2.SetActive (true);
		elements.SetActive (true);
		charla2.SetActive (false);
		charla3.SetActive (true);
		enemies.SetActive (false);
	}

	public void button3(){
		SceneManager.LoadScene ("Menu01");
	}
}
