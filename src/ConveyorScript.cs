/*
 * Acts as a conveyor belt trigger. While Nell, anything tagged Mouse, or a transport box stays
 * inside, the belt pushes it in the direction set by isLeft at speed, and it drops that push on
 * exit. Nell and mice are moved by writing their passive left or right speed fields, and only
 * while grounded. Boxes get their Rigidbody2D velocity set directly.
 */
using UnityEngine;

public class ConveyorScript : MonoBehaviour
{
    /// <summary>
    /// True feeds passiveLeftMoveSpeed or a negative x velocity; false feeds the rightward ones.
    /// </summary>
    public bool isLeft;
    public float speed;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Runs every physics step while overlapping, so the speeds are rewritten each step and follow
    /// isOnGround as it changes.
    /// </summary>
    private void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.name == "Nell")
        {
            // On the ground, the belt's own side gets speed and the opposite side is cleared.
            if (collision.GetComponent<Nell_Script>().isOnGround == true)
            {
                if (isLeft)
                {
                    collision.GetComponent<Nell_Script>().passiveLeftMoveSpeed = speed;
                    collision.GetComponent<Nell_Script>().passiveRightMoveSpeed = 0;
                }
                else if (!isLeft)
                {
                    collision.GetComponent<Nell_Script>().passiveLeftMoveSpeed = 0;
                    collision.GetComponent<Nell_Script>().passiveRightMoveSpeed = speed;
                }
            }
            else if (collision.GetComponent<Nell_Script>().isOnGround == false)
            {
                // In the air, only this belt's own side is zeroed, and the other side is left as
                // it is.
                if (isLeft)
                {
                    collision.GetComponent<Nell_Script>().passiveLeftMoveSpeed = 0;
                }
                else if (!isLeft)
                {
                    collision.GetComponent<Nell_Script>().passiveRightMoveSpeed = 0;
                }
            }
        }

        if (collision.tag == "Mouse")
        {
            if (collision.GetComponent<MouseScript>().isOnGround == true)
            {
                if (isLeft)
                {
                    collision.GetComponent<MouseScript>().passiveLeftMoveSpeed = speed;
                    collision.GetComponent<MouseScript>().passiveRightMoveSpeed = 0;
                }
                else if (!isLeft)
                {
                    collision.GetComponent<MouseScript>().passiveLeftMoveSpeed = 0;
                    collision.GetComponent<MouseScript>().passiveRightMoveSpeed = speed;
                }
            }
            else if (collision.GetComponent<MouseScript>().isOnGround == false)
            {
                if (isLeft)
                {
                    collision.GetComponent<MouseScript>().passiveLeftMoveSpeed = 0;
                }
                else if (!isLeft)
                {
                    collision.GetComponent<MouseScript>().passiveRightMoveSpeed = 0;
                }
            }
            // Airborne mice then get both sides zeroed, on top of the single-side reset above.
            if (collision.GetComponent<MouseScript>().isOnGround == false)
            {
                collision.GetComponent<MouseScript>().passiveLeftMoveSpeed = 0;
                collision.GetComponent<MouseScript>().passiveRightMoveSpeed = 0;
            }
        }

        if (collision.name == "TransBoxNor" || collision.name == "TransBoxApple")
        {
            if (isLeft)
            {
                // Boxes are driven whether grounded or not; the y velocity is forced to 0 on each
                // step.
                collision.GetComponent<Rigidbody2D>().velocity = new Vector2(-speed, 0);
            }
            else if (!isLeft)
            {
                collision.GetComponent<Rigidbody2D>().velocity = new Vector2(speed, 0);
            }
        }
    }

    /// <summary>
    /// On exit, Nell and mice lose only this belt's side of the push, while boxes are stopped
    /// entirely.
    /// </summary>
    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.name == "Nell")
        {
            if (isLeft)
            {
                collision.GetComponent<Nell_Script>().passiveLeftMoveSpeed = 0;
            }
            else if (!isLeft)
            {
                collision.GetComponent<Nell_Script>().passiveRightMoveSpeed = 0;
            }
        }

        if (collision.tag == "Mouse")
        {
            if (isLeft)
            {
                collision.GetComponent<MouseScript>().passiveLeftMoveSpeed = 0;
            }
            else if (!isLeft)
            {
                collision.GetComponent<MouseScript>().passiveRightMoveSpeed = 0;
            }
        }

        if (collision.name == "TransBoxNor" || collision.name == "TransBoxApple")
        {
            if (isLeft)
            {
                // Both branches set zero velocity, so a leaving box loses all motion, vertical
                // included.
                collision.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
            }
            else if (!isLeft)
            {
                collision.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
            }
        }
    }
}
