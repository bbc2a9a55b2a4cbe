using UnityEngine;

public class RoguelikeCreateRoomScript : MonoBehaviour {
		
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}

    public int maxRoom = 6;
    public int rooms;

    public bool CheckRoom()
    {
        // Counts every request, including refused ones, so the count can exceed maxRoom.
        rooms++;
        // With maxRoom 6, the first six calls return true.
        if(rooms <= maxRoom)
        {
            return true;
        }
        return false;
    }


}
