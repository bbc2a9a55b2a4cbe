/*
 * Shows gate when a collider on an object named exactly "Nell" enters this trigger; nothing here
 * hides it again.
 */
using UnityEngine;
using DG.Tweening;

public class ShowGate13Script : MonoBehaviour {
    [SerializeField]
    GameObject gate;
	void Start () {
		
	}
	
	
	void Update () {
		
	}

    void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.name == "Nell")
        {
            gate.active = true;
        }
    }
}
