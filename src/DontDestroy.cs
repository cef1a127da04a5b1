using UnityEngine;

/*
 * Class for having an object be never be destroyed. 
 * Make sure to not multiple have instances of this object with this script attached.
 */
public class DontDestroy : MonoBehaviour {

	// Use this for initialization
	void Awake () {
        // A copy that arrives with a later scene load destroys itself, so the first instance
        // survives.
        if (instance != null && instance != this)
        {
            Destroy(gameObject);
            return;
        }

        instance = this;
        DontDestroyOnLoad(gameObject);

    }

    private static DontDestroy instance = null;

    public static DontDestroy Instance
    {
        get { return instance; }
    }
}
