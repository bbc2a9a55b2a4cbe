using UnityEngine;

public class CheseItemStart1_4 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Launches the item up and right once when it appears.
        GetComponent<Rigidbody2D>().velocity = new Vector2(5, 5);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
