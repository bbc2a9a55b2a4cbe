using UnityEngine;

public class RecoverTimeScale : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
    {
        // Restores normal speed when this object starts, in case earlier code slowed or paused
        // time.
        Time.timeScale = 1;
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}
}
