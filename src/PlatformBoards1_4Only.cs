using UnityEngine;

public class PlatformBoards1_4Only : MonoBehaviour 
{
    // Use this for initialization
    void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        // Measured in parent space; deactivating also stops this Update running.
        if (transform.localPosition.x > 10)
        {
            gameObject.active = false;
        }
	}
}
