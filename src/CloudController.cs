using UnityEngine;

/*
 * This is the main controller for all clouds
 * It handles all CloudSpawners that are childobjects of this object.
 */
public class CloudController : MonoBehaviour {

    public CloudSpawner[] Spawners;
    public bool Activate;
    public bool IsNight;

    void OnEnable()
    {
        //subscribe to events.
        BrokenCloudTrackPiece.OnBreakCloud += BrokenCloudTrackPiece_OnBreakCloud;
        GameBoardModel.OnWeatherChange += GameBoardModel_OnWeatherChange;
    }

    private void GameBoardModel_OnWeatherChange(bool cloudy, float minTime, float maxTime)
    {
        // Spawners only see this on the next FixedUpdate, which copies the flag to them.
        Activate = cloudy;

        //pass the new spawn time range to the CloudSpawners.
        foreach (CloudSpawner spawn in Spawners)
        {
            // A spawner uses this range only when it rolls its next delay, after its current spawn
            // fires.
            spawn.minTime = minTime;
            spawn.maxTime = maxTime;
        }
    }

    private void BrokenCloudTrackPiece_OnBreakCloud()
    {
        //break occured so shrink the current active clouds.
        ShrinkClouds();
    }

    private void OnDisable()
    {
        //unsubscribe to events.
        BrokenCloudTrackPiece.OnBreakCloud -= BrokenCloudTrackPiece_OnBreakCloud;
        GameBoardModel.OnWeatherChange -= GameBoardModel_OnWeatherChange;
    }


    private void PrototypeLevel2_OnWeatherChange(bool cloudsOn)
    {
        Activate = cloudsOn;
    }

    void ShrinkClouds()
    {
        // Only active objects tagged "cloud" are found. Each break halves their scale, so two
        // breaks leave a quarter.
        GameObject[] objects = GameObject.FindGameObjectsWithTag("cloud");
        
        foreach (GameObject obj in objects)
        {
            obj.transform.localScale = obj.transform.localScale / 2;
        }
    }

    void FixedUpdate()
    {
        //send the information to spawners.
        foreach(CloudSpawner spawn in Spawners)
        {
            spawn.IsNight = IsNight;
            spawn.Active = Activate;
        }
    }
}
