/*
 * Gives an object hit points that every 2D trigger entry lowers by one, with a short blinking
 * invulnerability window, and destroys the object once health reaches zero. For the PlayerShip
 * tag, health is mirrored into LivesMaster.lives and death reloads Level11; an Enemy-tagged object
 * adds one to ShipMaster.ships when it dies.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
 
public class DamagedByCollision : MonoBehaviour {
	public int health = 1;

	public float invulnPeriod;    
	float invulnTimer = 0;
	int correctLayer;
	float invulAnimTimer = 0;   
	SpriteRenderer sr;

	void Start(){
		correctLayer = this.gameObject.layer;        
		sr = this.GetComponent<SpriteRenderer>();

		if (sr == null) {
			sr = this.transform.GetComponentInChildren<SpriteRenderer> ();
			Debug.Log ("Object " + this.gameObject.name + " has no sprite render");
		}
		// LivesMaster shows the player ship's health as its lives.
		if (this.gameObject.tag == "PlayerShip") LivesMaster.lives = health;
	}

	void OnTriggerEnter2D(){
		health = health - 1;
		// Each entry costs one health, moves the object to layer 10 and restarts the 0.5 s window
		// that Update counts down before restoring correctLayer; invulnTimer itself is not checked
		// here.
		invulnTimer = 0.5f;
		this.gameObject.layer = 10;
		if (this.gameObject.tag == "PlayerShip") LivesMaster.lives = health;
	}
	
	void Update () {
		if (invulnTimer > 0) {
			invulnTimer -= Time.deltaTime;
			if (invulnTimer <= 0) {
				this.gameObject.layer = correctLayer;
				if (sr != null) {
					sr.enabled = true;
				}
			} else {
				if (sr != null) {
					sr.enabled = !sr.enabled;
				}
			}
		}

		if (health <= 0) {
			Die ();
		}
	}
	
	void Die(){
		if (this.gameObject.tag == "Enemy") {
			ShipMaster.ships ++;
		}
		if (this.gameObject.tag == "PlayerShip") {
			ShipMaster.ships = 0;
			SceneManager.LoadScene ("Level11");
		}
		Destroy (this.gameObject);
	}
}
