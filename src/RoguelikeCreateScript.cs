/*
 * Hides this placeholder's sprite and, if the shared CreateRoomCheck counter still allows rooms,
 * spawns one random room prefab parented to it.
 */
using UnityEngine;

public class RoguelikeCreateScript : MonoBehaviour {
		
	// Use this for initialization
	void Start () {
        roomCounter = GameObject.Find("CreateRoomCheck").GetComponent<RoguelikeCreateRoomScript>();
        GetComponent<SpriteRenderer>().enabled = false;

        // Integer Range excludes the upper bound: with three prefabs a is 0, 1 or 2.
        int a = Random.Range(0, groundGroup.Length);
        if (roomCounter.CheckRoom())
        {
            GameObject room = (GameObject)Instantiate(groundGroup[a], transform.position, Quaternion.identity);
            room.transform.parent = transform;
        }
	}

	// Update is called once per frame
	void Update () {
	
	}

    [SerializeField]
    GameObject[] groundGroup;

    RoguelikeCreateRoomScript roomCounter;
}
