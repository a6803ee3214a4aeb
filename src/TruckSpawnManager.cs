/*
 * Spawns a truck prefab copy every spawnTime seconds at a random spawn point, using that point's
 * position and rotation.
 */
using UnityEngine;
using System;

    public class TruckSpawnManager : MonoBehaviour
    {

        public GameObject truck;
        public Transform[] spawnPoints;
        public float spawnTime = 3f;

        void Start()
        {

            // Starts after one full interval. Spawn is looked up by its name string.
            InvokeRepeating("Spawn", spawnTime, spawnTime);


        }


        void Spawn()
        {
           
            // Fully qualified because the System import also provides a Random type. The upper
            // bound is exclusive, and at least one spawn point is required.
            int spawnPointIndex = UnityEngine.Random.Range(0, spawnPoints.Length);

            Instantiate(truck, spawnPoints[spawnPointIndex].position, spawnPoints[spawnPointIndex].rotation);
       
         

        }
}
