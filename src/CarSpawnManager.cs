/*
 * Spawns a copy of the car prefab every spawnTime seconds, at a randomly chosen spawn point, using
 * that point's position and rotation.
 */
using UnityEngine;

public class CarSpawnManager : MonoBehaviour {
	
	public GameObject car;                
	public Transform[] spawnPoints;
	public float spawnTime=3f;
	
	void Start () 
	{
		// Spawn is called by its name, so renaming the method stops spawning without any compile
		// error.
		InvokeRepeating("Spawn",spawnTime,spawnTime);
	}
	
	
	void Spawn ()
	{
		// The integer overload of Random.Range excludes its upper bound, so every index is valid;
		// spawnPoints must hold at least one entry.
		int spawnPointIndex = Random.Range (0, spawnPoints.Length);
		
		Instantiate (car, spawnPoints[spawnPointIndex].position,spawnPoints[spawnPointIndex].rotation);
		
		
	}
}
