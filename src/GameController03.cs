using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

/// <summary>
/// Runner loop: Idle starts play on the first tap, Playing scrolls, and Ready restarts on a tap
/// after death.
/// </summary>
public class GameController03 : MonoBehaviour {

	public RawImage background;
	public RawImage platform;
	public GameObject uiIdle;
	public Text pointsText;
	public Text recordText;
	public GameObject uiScore;
	public GameObject button;
	public GameState gameState = GameState.Idle;
	public GameObject player;
	public GameObject rockGenerator;

	public float parallaxSpeed = 0.02f;

	public float scaleTime = 6; //Time in seconds of each scaling
	public float scaleInc = 0.25f; //Scale increment per scaling

	private int points;



	// Use this for initialization
	void Start () {
		recordText.text = "BEST: " + GetMaxScore ().ToString ();
	}
	
	// Update is called once per frame
	void Update () {
		//Read if the player press up arrow or clicks
		bool actionButton = Input.GetKeyDown ("up") || Input.GetMouseButtonDown(0);

		//If the player press up and currently the game is idle, then the game start
		if (gameState == GameState.Idle && actionButton) {
			gameState = GameState.Playing;
			uiIdle.SetActive (false);
			uiScore.SetActive (true);
			player.SendMessage ("UpdateState", "PlayerRun");
			rockGenerator.SendMessage ("StartGenerator");
			// InvokeRepeating runs on scaled time, so each speed-up comes sooner in real time.
			// With defaults 6 and 0.25, the scale is 1.25 after 6 s and the next step comes 4.8
			// real seconds later.
			InvokeRepeating ("GameTimeScale", scaleTime, scaleTime); //Repeat each scaleTime seconds
		}
		//If the game is palying then update the parallax effect
		else if (gameState == GameState.Playing) {
			Parallax ();
		}
		//If the player died and press up then restart the game
		else if (gameState == GameState.Ready && actionButton) {
			RestartGame ();
		}

		// Checked every frame while points holds this value. It stops new rocks so the last ones
		// can clear before 20.
		if (points == 18) {
			rockGenerator.SendMessage ("StopGenerator");
		}

		// At 20 points, speed returns to 1 and the end button appears.
		if (points == 20) {
			ResetTimeScale (1);
			rockGenerator.SendMessage ("StopGenerator", true);
			button.SetActive (true);
		}
	}

	void Parallax()
	{
		float finalSpeed = parallaxSpeed * Time.deltaTime;
		background.uvRect = new Rect(background.uvRect.x + finalSpeed, 0, 1, 1);
		// The platform scrolls four times faster than the background to give depth.
		platform.uvRect = new Rect(platform.uvRect.x + finalSpeed*4, 0, 1, 1);
	}

	//Restart the current level
	public void RestartGame()
	{
		// Reset before loading because the raised time scale would carry into the reloaded scene.
		ResetTimeScale (1);
		SceneManager.LoadScene ("Level03");
	}

	//Increase the game speed a scaleTime
	void GameTimeScale()
	{
		Time.timeScale += scaleInc;
	}

	//Resets the game speed
	public void ResetTimeScale(float newTimeScale = 1.0f) 
	{ 
		// Stops further speed-ups as well as setting the scale back to 1.
		CancelInvoke("GameTimeScale"); 
		Time.timeScale = 1.0f; 
	}

	//Increase the player points
	public void IncreasePoints()
	{
		points++;
		pointsText.text = points.ToString();
		// The score is saved as it climbs, so it is kept even if the player dies later. The same
		// key feeds the star menus.
		if(points >= GetMaxScore ()){
			recordText.text = "BEST: " + points.ToString();
			SaveScore (points);
		}
	}

	//Gets the largest score
	public int GetMaxScore(){
		return PlayerPrefs.GetInt ("SavedCoinsL03", 0);
	}

	//Save score
	public void SaveScore(int currentPoints){
		PlayerPrefs.SetInt ("SavedCoinsL03", currentPoints);
		LevelManager.coinsL03 = points;
	}

	public void EndLevel(){
		SceneManager.LoadScene ("Level03End");
	}
}
