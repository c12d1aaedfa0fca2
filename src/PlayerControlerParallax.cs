using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerControlerParallax : MonoBehaviour {

	private Animator animator;
	public GameObject game;
	public GameObject rockGenerator;
	float startY;

	public AudioClip jumpClip; //Sound for player jump
	public AudioClip dieClip; //Sound for player die
	public AudioClip pointClip; //Sound for player up a point
	AudioSource audioPlayer; //Audio source component 

	// Use this for initialization
	void Start () {
		animator = GetComponent<Animator>();
		audioPlayer = GetComponent<AudioSource>();
		startY = transform.position.y;
	}
	
	// Update is called once per frame
	void Update () {
		//Read if the game is playing
		bool isPlaying = game.GetComponent<GameController03>().gameState == GameState.Playing;
		
		// Exact float comparison: a jump is allowed only when the animation returns y exactly to
		// its starting height.
		bool onTheFloor = transform.position.y == startY;

		bool actionButton = Input.GetKeyDown ("up") || Input.GetMouseButtonDown(0);
		// Taps only jump while Playing. The controller handles the same input for starting and
		// restarting.
		if (onTheFloor && isPlaying && actionButton) {
			UpdateState ("PlayerJump");

			audioPlayer.clip = jumpClip;
			audioPlayer.Play ();
		}
	}


	/// <summary>
	/// Also reached by SendMessage from GameController03 with a state name. A null name leaves the
	/// animation unchanged.
	/// </summary>
	public void UpdateState(string state = null)
	{
		if (state != null) {
			animator.Play(state);
		}
	}

	// Kill player when touching a rock, add a point when passing one
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.tag == "Rock"){
			UpdateState("PlayerDie");
			// Ended blocks both jumping and restarting. Ready, which lets a tap restart, is set
			// only by GameReady.
			game.GetComponent<GameController03>().gameState = GameState.Ended;
			rockGenerator.SendMessage ("StopGenerator", true);
			game.SendMessage ("ResetTimeScale", 0.5f);

			audioPlayer.clip = dieClip;
			audioPlayer.Play ();
		}
		else if(other.gameObject.tag == "PointRock"){
			// Each pass through a PointRock trigger adds one point.
			game.SendMessage ("IncreasePoints");
			audioPlayer.clip = pointClip;
			audioPlayer.Play ();
		}
	}

	void GameReady()
	{
		game.GetComponent<GameController03> ().gameState = GameState.Ready;
	}
}
