using UnityEngine;
using DG.Tweening;

public class AnimatorSpeedScript : MonoBehaviour {

    [SerializeField]
    private Animator animator;
    [SerializeField]
    private float speed;

    // Use this for initialization
    void Start () {
        // Replaces any serialized animator with the one on this object.
        animator = GetComponent<Animator>();
    }
	
	// Update is called once per frame
	void Update () {
        animator.speed = speed;
    }
}
