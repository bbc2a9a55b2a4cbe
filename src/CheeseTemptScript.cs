/*
 * Lures mice toward a cheese. On every physics step a collider stays in this trigger, the
 * MouseScript on its parent receives the cheese's position and may switch action. Anything that
 * throws, such as a collider with no parent or no MouseScript on it, is caught and ignored.
 */
using UnityEngine;

public class CheeseTemptScript : MonoBehaviour
{
    [SerializeField]
    bool isOpen = true;
    void Start()
    {
    }
    void Update()
    {
    }
    void OnTriggerStay2D(Collider2D collision)
    {
        if (isOpen)
        {
            try 
            {
                collision.transform.parent.GetComponent<MouseScript>().cheesePosition = this.transform.parent.transform.position;
                // Mice in action 1011 or 1012 are attracted only while their x scale is positive.
                if (collision.transform.parent.GetComponent<MouseScript>().actionNumber == 1011 || collision.transform.parent.GetComponent<MouseScript>().actionNumber == 1012)
                {
                    if (collision.transform.parent.transform.localScale.x > 0)
                    {
                        collision.transform.parent.GetComponent<MouseScript>().isAttract = true;
                    }
                }
                // Any action outside 1010 to 1012 is replaced with action 6, and rotation is
                // frozen.
                if (collision.transform.parent.GetComponent<MouseScript>().actionNumber != 1010 && 
                    collision.transform.parent.GetComponent<MouseScript>().actionNumber != 1011 &&
                    collision.transform.parent.GetComponent<MouseScript>().actionNumber != 1012)
                {
                    collision.transform.parent.GetComponent<MouseScript>().actionNumber = 6;
                    collision.transform.parent.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
                }
            }
            catch
            {

            }
        }
        // Contact with the LawAnim collider removes the cheese's parent, even when isOpen is
        // false.
        if (collision.name  == "LawAnim")
        {
            Destroy(this.transform.parent.gameObject);
        }
    }
}
