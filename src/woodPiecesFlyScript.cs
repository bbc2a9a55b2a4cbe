using UnityEngine;

public class WoodPiecesFlyScript : MonoBehaviour
{
    Rigidbody2D rd;

    // Start is called before the first frame update
    void Start()
    {
        rd = GetComponent<Rigidbody2D>();
        // Random.Range with int arguments returns ints and excludes the max, so x is -10 to 9 and
        // y is 5 to 14.
        rd.velocity = new Vector2(Random.Range(-10, 10), Random.Range(5, 15));

        // Mirrors the piece when it flies right; x of 0 keeps its scale.
        if(rd.velocity.x > 0)
        {
            transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
