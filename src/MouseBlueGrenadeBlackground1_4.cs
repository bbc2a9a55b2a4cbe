/*
 * Keeps a pair of running animations looping across a fixed strip of the level. The rigidbody is
 * pushed at 3 units/s in one direction every frame. On passing the far edge, the object teleports
 * back to the other end, so it walks the same stretch forever.
 */
using UnityEngine;

public class MouseBlueGrenadeBlackground1_4 : MonoBehaviour
{
    [SerializeField]
    private Animator[] anim;
    [SerializeField]
    private new Rigidbody2D rigidbody2D;
    [SerializeField]
    private bool isLeft = false;
    // Start is called before the first frame update
    void Start()
    {
        anim[0].Play("Run");
        anim[1].Play("Run");
    }

    // Update is called once per frame
    void Update()
    {
        if(isLeft == true)
        {
            rigidbody2D.velocity = new Vector2(3f, 0f);
            // The bounds are asymmetric. Moving right wraps from past 155 to 133, and moving left
            // wraps from below 135 to 155, so the two directions cover slightly different spans.
            if(transform.position.x > 155f)
            {
                transform.position = new Vector3(133f, transform.position.y, transform.position.z);
            }
        }
        else if(isLeft == false)
        {
            rigidbody2D.velocity = new Vector2(-3f, 0f);
            if(transform.position.x < 135f)
            {
                transform.position = new Vector3(155f, transform.position.y, transform.position.z);
            }
        }
    }
}
