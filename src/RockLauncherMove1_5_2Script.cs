using UnityEngine;

public class RockLauncherMove1_5_2Script : MonoBehaviour {
		
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {

        // Drifts right at one unit per second.
        transform.position = new Vector3(transform.position.x + 1.0f * Time.deltaTime, transform.position.y, transform.position.z);

        // At x 124 the object jumps back by 64, so it loops through x 60 to 124.
        if (transform.position.x >= 124)
        {
            transform.position = new Vector3( transform.position.x - 64, transform.position.y, transform.position.z);
        }

	}
}
