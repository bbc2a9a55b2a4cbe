using UnityEngine;

public class RepairMouse1009Active : MonoBehaviour {
		
	// Use this for initialization
	void Start () {
	
	}

    [SerializeField]
    MouseScript[] mouseScripts;

	// Update is called once per frame
	void Update () {
        // Whenever the first mouse is active, the second one is kept active too; it needs at least
        // two entries.
        if (mouseScripts[0].isActive && !mouseScripts[1].isActive)
        {
            mouseScripts[1].isActive = true;
        }
	}
}
