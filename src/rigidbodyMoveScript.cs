using UnityEngine;

public class rigidbodyMoveScript : MonoBehaviour
{
    Rigidbody2D rigidbody;
    public bool isLeft;
    public bool isRight;
    // Start is called before the first frame update
    void Start()
    {
        rigidbody = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        // Left wins when both flags are set. Left runs at 80 against 60 to the right. With neither
        // flag set, physics keeps control of the velocity.
        if (isLeft == true)
        {
            rigidbody.velocity = new Vector2(-80, 0);
        }
        else if (isRight == true)
        {
            rigidbody.velocity = new Vector2(60, 0);
        }
    }
}
