using UnityEngine;

/// <summary>
/// Places the enemies at consecutive spawn points from a random index. This runs in Awake, so the
/// enemies and randEnemy are there before any Start (GameController counts the enemies,
/// civilianSpawner reads randEnemy).
/// </summary>
public class EnemySpawner : MonoBehaviour {
	public static int randEnemy;
	public Transform[] spawnPoints;
	public GameObject[] enemies;

	void Awake () {
		randEnemy = Random.Range(0, spawnPoints.Length);
		for(int i = 0; i < enemies.Length; i++)
			Instantiate(enemies[i], spawnPoints[(randEnemy + i) % spawnPoints.Length].position, Quaternion.identity);
	}
}
