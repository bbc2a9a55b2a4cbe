/*
 * Breaks objects that reach this trigger. A box named TransBoxNor or TransBoxApple that stays
 * inside stops its platform movement, throws its KeyMouse child upward, and reveals and detaches
 * its WoodPieces and RocketBang children before the box is hidden. An object named spikeCollider
 * that enters scatters the four block pieces and is destroyed.
 */
using UnityEngine;

public class Smash1_4Script : MonoBehaviour
{
    [SerializeField] private GameObject[] block1_pieces;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.name=="TransBoxNor" || collision.name == "TransBoxApple")
        {
            collision.GetComponent<MovePlantformScript>().enabled = false;
            // Find returns null when the box has no KeyMouse child; the exception that follows is
            // swallowed, so such boxes still break.
            try
            {
                collision.transform.Find("KeyMouse").transform.parent = null;
                // Only the vertical speed is replaced, with 100; the sideways speed is kept.
                collision.transform.Find("KeyMouse").GetComponent<Rigidbody2D>().velocity = new Vector2(collision.transform.Find("KeyMouse").GetComponent<Rigidbody2D>().velocity.x, 100);
            }
            catch
            {
                
            }
            collision.transform.Find("WoodPieces").gameObject.active = true;
            // Each child is detached before the box is deactivated. A child still under the box
            // would be hidden along with it.
            collision.transform.Find("WoodPieces").gameObject.transform.parent = null;
            collision.transform.Find("RocketBang").gameObject.active = true;
            collision.transform.Find("RocketBang").gameObject.transform.parent = null;

            collision.gameObject.active = false;
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "spikeCollider")
        {
            // Pieces are detached so they no longer follow the block. They fan out with x speeds
            // of -5, -2.5, 5 and 2.5, all with an upward speed of 10.
            block1_pieces[0].active = true;
            block1_pieces[0].transform.parent = null;
            block1_pieces[0].GetComponent<Rigidbody2D>().velocity = new Vector2(-5, 10);

            block1_pieces[1].active = true;
            block1_pieces[1].GetComponent<Rigidbody2D>().velocity = new Vector2(-2.5f, 10);
            block1_pieces[1].transform.parent = null;

            block1_pieces[2].active = true;
            block1_pieces[2].GetComponent<Rigidbody2D>().velocity = new Vector2(5, 10);
            block1_pieces[2].transform.parent = null;

            block1_pieces[3].active = true;
            block1_pieces[3].GetComponent<Rigidbody2D>().velocity = new Vector2(2.5f, 10);
            block1_pieces[3].transform.parent = null;
            Destroy(collision.gameObject);
        }
    }
}
