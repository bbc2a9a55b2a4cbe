using UnityEngine;

public class RockLauncherMove1_5Script : MonoBehaviour {
		
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {

        // Drifts left at one unit per second.
        transform.position = new Vector3(transform.position.x - 1.0f * Time.deltaTime, transform.position.y, transform.position.z);

        // Past x 90 the object jumps right by 36, so it loops through x 90 to 126.
        if (transform.position.x < 90)
        {
            transform.position = new Vector3(transform.position.x + 36, transform.position.y, transform.position.z);
        }

	}
}
