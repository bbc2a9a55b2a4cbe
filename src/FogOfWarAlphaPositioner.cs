using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class FogOfWarAlphaPositioner : MonoBehaviour {

    public Transform dungeonCharacter;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Tracks the character's x and y while keeping its own z.
        transform.position = new Vector3(dungeonCharacter.position.x, dungeonCharacter.position.y, transform.position.z);
    }
}
