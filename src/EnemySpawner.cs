/*
 * Spawns enemyPrefab on a circle of radius spawnDistance around this object, at ever longer
 * intervals.
 */
using UnityEngine;

public class EnemySpawner : MonoBehaviour {

	public GameObject enemyPrefab;
	public float spawnDistance = 10f;

	private float enemyRate = 2f;
	private float nextEnemy = 1f;
	
	void Update () {

		nextEnemy -= Time.deltaTime;
		if (nextEnemy <=0){
			nextEnemy = enemyRate;
			// Intervals grow by 0.9 s each time: the first spawn comes at 1 s, then after 2, 2.9
			// and 3.8 s.
			enemyRate += 0.9f;

			Vector3 offset = Random.onUnitSphere; 
			offset.z = 0f;
			offset = offset.normalized * spawnDistance;
			Instantiate(enemyPrefab, transform.position + offset, Quaternion.identity);

			Debug.Log (nextEnemy);
			Debug.Log (enemyRate);
		}	

	}
}
