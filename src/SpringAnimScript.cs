/*
 * Bounces objects that touch the spring by flipping the horizontal velocity of the collider's
 * parent Rigidbody2D, and returns the animation to idle when the bounce clip ends. Mode 1 reacts
 * only to parents tagged Apple, and mode 2 reacts to every collider.
 */
using UnityEngine;

public class SpringAnimScript : MonoBehaviour {
    AnimatorStateInfo stateInfo;
    [SerializeField]
    private Animator anim;
    [SerializeField]
    private int actionNumber;

    // Use this for initialization
    void Start () {
        anim = GetComponent<Animator>();
    }
	
	// Update is called once per frame
	void Update () {
        stateInfo = anim.GetCurrentAnimatorStateInfo(0);
        // normalizedTime above 1 means the clip has played past its end once.
        if (stateInfo.IsName("springMove") && stateInfo.normalizedTime > 1)
        {
            
            anim.Play("springIdle");
        }

    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        try
        {
            if (collision.transform.parent.transform.tag == "Apple" && actionNumber == 1)
            {
                anim.Play("springMove");
                // Only the x component is negated and y is kept, so (3, -2) becomes (-3, -2).
                collision.transform.parent.GetComponent<Rigidbody2D>().velocity = new Vector2(-collision.transform.parent.GetComponent<Rigidbody2D>().velocity.x,
                    (collision.transform.parent.GetComponent<Rigidbody2D>().velocity.y));
            }
        }
        catch
        {

        }
            // A collider with no parent, or a parent with no Rigidbody2D, throws inside a try and
            // the hit is ignored, although springMove has already started.
            try { 
            if (actionNumber == 2)
            {
                anim.Play("springMove");
                collision.transform.parent.GetComponent<Rigidbody2D>().velocity = new Vector2(-collision.transform.parent.GetComponent<Rigidbody2D>().velocity.x,
                    (collision.transform.parent.GetComponent<Rigidbody2D>().velocity.y));
            }
            }
            catch
            {

            }

    }
}
