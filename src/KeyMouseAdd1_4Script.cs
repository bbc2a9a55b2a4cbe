using UnityEngine;

public class KeyMouseAdd1_4Script : MonoBehaviour
{
    [SerializeField]
    private MouseScript mouseScript;
    private Rigidbody2D rigidbody2D;
    // Start is called before the first frame update
    void Start()
    {
        rigidbody2D = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        // While the body rises, the MouseScript speed is forced to 3; nothing here sets it back.
        if(rigidbody2D.velocity.y > 0)
        {
            mouseScript.moveSpeed = 3;
        }
    }
}
