using UnityEngine;
using DG.Tweening;

public class AnimatorSpeedEditScript_Test : MonoBehaviour {

    [SerializeField]
    private float speed = 1;
    
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Sets the global time scale every frame, affecting every object, not just this one.
        Time.timeScale = speed;
        
    }



}
