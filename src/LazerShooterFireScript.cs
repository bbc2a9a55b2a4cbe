/*
 * Starts the LazerShooter-A animation, then each frame copies the public isFire flag onto a box
 * collider. The collider is enabled only while isFire is true, and other scripts such as
 * LazerSoundScript read the same flag.
 */
using UnityEngine;

public class LazerShooterFireScript : MonoBehaviour
{
    private Animator anim;
    public bool isFire;
    [SerializeField]
    private BoxCollider2D boxCollider2D;

    private void Start()
    {
        anim = GetComponent<Animator>();
        anim.Play("LazerShooter-A");
    }

    private void Update()
    {
        if (isFire)
        {
            // Any exception, such as from an unassigned or destroyed collider, is swallowed so the
            // loop keeps running.
            try
            {
                boxCollider2D.enabled = true;
            }
            catch
            {
            }
        }
        else if (!isFire)
        {
            try
            {
                boxCollider2D.enabled = false;
            }
            catch
            {
            }
        }
    }
}
