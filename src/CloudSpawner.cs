using UnityEngine;
using System;

/*
 * Script for handling the cloudspawning.
 */
public class CloudSpawner : MonoBehaviour {

    public GameObject spawnObject;
    public GameObject spawnNightObject;
    public float maxTime;
    public float minTime;
    public bool Active;
    public bool IsNight;
    float time;
    float spawnTime;

    // Use this for initialization
    void Start () {
        SetRandomTime();
        // Starting at minTime shortens the first wait. With spawnTime 5 and minTime 2, the first
        // cloud comes after 3 seconds.
        time = minTime;
    }

    void FixedUpdate () {
        // Inside FixedUpdate, deltaTime is the fixed step, so time counts seconds.
        time += Time.deltaTime;
        if (time >= spawnTime)
        {
            SpawnObject();
            SetRandomTime();
        }
    }

    /*
     * This method spawns a new object at this spawner's position.
     */
    void SpawnObject()
    {
        //reset time and generate a new object to throw.
        time = 0;
        // The timer resets and rerolls even while inactive, so an inactive spawner only skips the
        // cloud.
        if (Active)
        {
            GameObject cloud;
            if (IsNight)
            {
                cloud = (GameObject)Instantiate(spawnNightObject, transform.position, spawnObject.transform.rotation);
            }
            else
            {
                cloud = (GameObject)Instantiate(spawnObject, transform.position, spawnObject.transform.rotation);
            }
            //set the new image scale.
            float scale = UnityEngine.Random.Range(1.0f, 3.5f);
            cloud.transform.localScale = new Vector3(scale, scale, 1);
        }
    }

    /*
     * Sets a random time between the min and max in settings to spawn a new object.
     */
    void SetRandomTime()
    {
        spawnTime = UnityEngine.Random.Range(minTime, maxTime);
    }
}
