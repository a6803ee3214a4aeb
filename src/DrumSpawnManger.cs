/*
 * Spawns a drum prefab copy every spawnTime seconds at a random spawn point, using that point's
 * rotation.
 */
using UnityEngine;

public class DrumSpawnManger : MonoBehaviour {

	public GameObject drum;                
	public Transform[] spawnPoints;
	public float spawnTime=3f;
	
	void Start () 
	{
		
		// The first spawn waits one full interval, then repeats. Spawn is invoked by its name.
		InvokeRepeating("Spawn",spawnTime,spawnTime);
		
		
	}
	
	
	void Spawn ()
	{
		// The upper bound is exclusive, so any index is valid. At least one spawn point is
		// required.
		int spawnPointIndex = Random.Range (0, spawnPoints.Length);
		
		Instantiate (drum, spawnPoints[spawnPointIndex].position, spawnPoints[spawnPointIndex].rotation);
		
		
		
	}
}
