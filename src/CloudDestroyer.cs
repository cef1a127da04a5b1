using UnityEngine;

/*
 * We don't want to have clouds flying around unused.
 * This script handles the destruction of clouds that fly off the stage.
 */
public class CloudDestroyer : MonoBehaviour {
    

    /// <summary>
    /// This only fires if one collider is a trigger and one of the objects has a Rigidbody2D.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col)
    {
        //destroy this cloud when it touches an object with the tag.
        if(col.tag == "CloudDestroyer")
        {
            DestroyObject(gameObject);
        }
    }
}
