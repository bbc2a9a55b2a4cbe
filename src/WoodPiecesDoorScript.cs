/*
 * On start, sets the animator speed and gives the object's own Rigidbody2D a single push of force
 * (forceX, forceY).
 */
using UnityEngine;

public class WoodPiecesDoorScript : MonoBehaviour
{
    [SerializeField] Animator anim;
    [SerializeField] Rigidbody2D rigidbody2D;
    [SerializeField] float forceX;
    [SerializeField] float forceY;

    [SerializeField] private float animSpeed = 1.0f;

    void Start()
    {
        // Both serialized references are replaced with components from this same object, so any
        // other objects assigned in the inspector are ignored.
        anim = this.GetComponent<Animator>();
        anim.speed = animSpeed;
        rigidbody2D = this.GetComponent<Rigidbody2D>();
        rigidbody2D.AddForce(new Vector2(forceX,forceY));
    }

    void Update()
    {

    }
}
