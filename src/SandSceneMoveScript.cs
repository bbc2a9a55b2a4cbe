/*
 * Scrolls this object along local x by speed each frame and wraps it back to rePosition once x
 * reaches targetPositon.
 */
using UnityEngine;

public class SandSceneMoveScript : MonoBehaviour {
		
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {

        // Per-frame step, so the scroll rate depends on frame rate.
        transform.localPosition = new Vector3( transform.localPosition.x + speed, transform.localPosition.y, transform.localPosition.z);

        if (transform.localPosition.x >= targetPositon)
        {
            transform.localPosition = new Vector3(rePosition, transform.localPosition.y, transform.localPosition.z);
        }

	}

    [SerializeField]
    float rePosition;

    [SerializeField]
    float targetPositon;

    [SerializeField]
    float speed;

}
