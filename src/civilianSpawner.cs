/*
 * Places civilians when a level starts. Start takes the shared EnemySpawner.randEnemy value as a
 * base index and derives four consecutive spawn slots from it. It then reads the level number
 * saved under the SelectLevel preference and instantiates one to three civilian prefabs at some of
 * those slots. Levels 0 to 15 are handled, and any other level spawns no civilians. Nothing
 * happens after Start.
 */
using UnityEngine;

public class civilianSpawner : MonoBehaviour {	
	/// <summary>
	/// Spawn points indexed by the derived slots. The base is capped at 19, so the highest slot is
	/// 22 and the array needs at least 23 entries.
	/// </summary>
	public Transform[] civPosition;
	/// <summary>
	/// Civilian prefabs. Only indexes 0 and 1 are used, so two entries are needed.
	/// </summary>
	public GameObject[] civilian;
	/// <summary>
	/// Four consecutive slot indexes: the base plus 0, 1, 2 and 3.
	/// </summary>
	int randCivPos1,randCivPos2,randCivPos3,randCivPos4;
	GameObject[] distCivilians;
	float civDistance;
	// Use this for initialization
	void Start () {
		// Caps the base at 19 and writes the cap back into the shared static, so later readers of
		// EnemySpawner.randEnemy also see the capped value. The value used is whatever that static
		// holds at the moment this Start runs.
		if (EnemySpawner.randEnemy > 19)
				EnemySpawner.randEnemy = 19;
		// Example: a base of 5 gives slots 5, 6, 7 and 8. A base of 25 is capped to 19 and gives
		// slots 19 to 22.
		randCivPos1 = EnemySpawner.randEnemy;
		randCivPos2 = randCivPos1+1;
		randCivPos3 = randCivPos2+1;
		randCivPos4 = randCivPos3+1;
		
		Debug.Log ("level number: "+PlayerPrefs.GetInt("SelectLevel"));
		
		// Levels 1 to 3 spawn one civilian, levels 0 and 4 to 9 spawn two, and levels 10 to 15
		// spawn three. Within a level no slot is used twice, so spawned civilians never share a
		// position.
		switch( PlayerPrefs.GetInt("SelectLevel")){
		case 0:
			// Example with base 5: civilian[0] appears at civPosition[5] and civilian[1] at
			// civPosition[6].
			Instantiate (civilian[0], civPosition[randCivPos1].position, Quaternion.identity);
				Instantiate (civilian[1], civPosition[randCivPos2].position, Quaternion.identity);
			break;
		case 1:
				Instantiate (civilian[0], civPosition[randCivPos2].position, Quaternion.identity);
			
			break;
		case 2:
				Instantiate (civilian[1], civPosition[randCivPos3].position, Quaternion.identity);
			break;
		case 3:
				Instantiate (civilian[0], civPosition[randCivPos4].position, Quaternion.identity);
			break;
		case 4:
			Instantiate (civilian[0], civPosition[randCivPos1].position, Quaternion.identity);
				Instantiate (civilian[1], civPosition[randCivPos2].position, Quaternion.identity);
			break;
		case 5:
				Instantiate (civilian[0], civPosition[randCivPos2].position, Quaternion.identity);
				Instantiate (civilian[1], civPosition[randCivPos3].position, Quaternion.identity);
			break;
		case 6:
				Instantiate (civilian[0], civPosition[randCivPos3].position, Quaternion.identity);
				Instantiate (civilian[1], civPosition[randCivPos4].position, Quaternion.identity);
			break;
		case 7:
			Instantiate (civilian[0], civPosition[randCivPos1].position, Quaternion.identity);
				Instantiate (civilian[1], civPosition[randCivPos2].position, Quaternion.identity);
			break;
		case 8:
				Instantiate (civilian[0], civPosition[randCivPos2].position, Quaternion.identity);
				Instantiate (civilian[1], civPosition[randCivPos4].position, Quaternion.identity);
			break;
		case 9:
				Instantiate (civilian[0], civPosition[randCivPos1].position, Quaternion.identity);
				Instantiate (civilian[1], civPosition[randCivPos3].position, Quaternion.identity);
			break;
		case 10:
				Instantiate (civilian[0], civPosition[randCivPos1].position, Quaternion.identity);
				Instantiate (civilian[1], civPosition[randCivPos2].position, Quaternion.identity);
				// civilian[0] is spawned twice in this level, at the first and third slots.
				Instantiate (civilian[0], civPosition[randCivPos3].position, Quaternion.identity);
			break;
		case 11:
				Instantiate (civilian[1], civPosition[randCivPos2].position, Quaternion.identity);
				Instantiate (civilian[0], civPosition[randCivPos3].position, Quaternion.identity);
				Instantiate (civilian[1], civPosition[randCivPos4].position, Quaternion.identity);
			break;
		case 12:
				Instantiate (civilian[0], civPosition[randCivPos3].position, Quaternion.identity);
				Instantiate (civilian[1], civPosition[randCivPos4].position, Quaternion.identity);
				Instantiate (civilian[0], civPosition[randCivPos1].position, Quaternion.identity);
			break;
		case 13:
				Instantiate (civilian[1], civPosition[randCivPos4].position, Quaternion.identity);
				Instantiate (civilian[0], civPosition[randCivPos1].position, Quaternion.identity);
				Instantiate (civilian[1], civPosition[randCivPos2].position, Quaternion.identity);
			break;
		case 14:
				Instantiate (civilian[0], civPosition[randCivPos1].position, Quaternion.identity);
				Instantiate (civilian[1], civPosition[randCivPos2].position, Quaternion.identity);
				Instantiate (civilian[0], civPosition[randCivPos3].position, Quaternion.identity);
			break;
		case 15:
				Instantiate (civilian[1], civPosition[randCivPos3].position, Quaternion.identity);
				Instantiate (civilian[0], civPosition[randCivPos4].position, Quaternion.identity);
				Instantiate (civilian[1], civPosition[randCivPos1].position, Quaternion.identity);
			break;
		
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
