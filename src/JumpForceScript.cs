using UnityEngine;

public class JumpForceScript : MonoBehaviour
{
    [SerializeField]
    private float jumpForce = 100;
    private bool isJump;
    private GameObject keyMouse;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // While isJump holds, the MouseScript speed is forced to 3 every frame.
        if (isJump)
        {
            keyMouse.GetComponent<MouseScript>().moveSpeed = 3f;
        }
    }

    /// <summary>
    /// Single-use pad: only KeyMouse triggers it and gets a (500, jumpForce) push, then the pad
    /// deactivates itself once the speed lock ends.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.name == "KeyMouse")
        {
            collision.GetComponent<Rigidbody2D>().AddForce(new Vector2(500,jumpForce));
            isJump = true;
            keyMouse = collision.gameObject;
            GetComponent<Collider2D>().enabled = false;
            Invoke("CancelSpeed", 2);
        }
    }

    void CancelSpeed()
    {
        isJump = false;
        gameObject.active = false;
    }
}
