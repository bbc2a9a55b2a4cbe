/*
 * Moves the player sideways by setting the transform directly in FixedUpdate and flips the sprite
 * by negating scale x. On w, up or space it jumps only if the collider, cast downward, hits
 * something within 1 unit. If the player falls below -80, they are placed back at a fixed point,
 * and the main camera is moved by the same offset.
 */
using UnityEngine;

public class PS2DPlayerScript : MonoBehaviour {

    Rigidbody2D rigg;
    Collider2D coll;

    float speed = 0.15f;

    bool Grounded
    {
        get
        {
            // Any hit counts as ground; five slots are enough because only the count is checked.
            RaycastHit2D[] results = new RaycastHit2D[5];

            int num = coll.Cast(Vector2.down, results, 1f);

            if (num <= 0)
            {
                return false;
            }
            else
            {

                return true;
            }
        }
    }

	// Use this for initialization
	void Start () {

        rigg = GetComponent<Rigidbody2D>();
        coll = GetComponent<Collider2D>();

	}

    void FixedUpdate()
    {

        // The axis runs from -1 to 1, so each physics step moves the player at most 0.15 units.
        Vector3 movement = Input.GetAxis("Horizontal") * Vector3.right;
        transform.position += movement * speed;

        if (movement.x < 0 && transform.localScale.x > 0)
        {
            transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
        }
        else if (movement.x > 0 && transform.localScale.x < 0)
        {
            transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);

        }
    }

    void Update()
    {

        if (Input.GetKeyDown("w") || Input.GetKeyDown("up") || Input.GetKeyDown("space"))
        {
            if (Grounded)
            {

              // Clearing velocity first gives the same jump whatever the fall speed was.
              rigg.velocity = Vector2.zero;

              rigg.AddForce(Vector2.up * 450);
            }
        }

        if (transform.position.y < -80)
        {
            Vector3 target = new Vector3(-6.8f, 70, transform.position.z);

            Vector3 dif = transform.position - target;

            transform.position = target;
            // Moving the camera by the same delta keeps the player in the same place on screen
            // after the jump.
            Camera.main.transform.position -= dif; 

        }


    }

}
