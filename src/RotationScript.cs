using UnityEngine;

public class RotationScript : MonoBehaviour {
		
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
        if(isRotation){
        // Rotates speed degrees every frame, so the turning rate depends on frame rate.
        transform.Rotate(new Vector3(0, 0, speed));
        }
	}
    [SerializeField]
    float speed;

    [SerializeField]
    bool isRotation = true;
}
