using UnityEngine;

public class ironScaffoldingGroupUpMove : MonoBehaviour
{
    Rigidbody2D rd;

    // Start is called before the first frame update
    void Start()
    {
        rd = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        // Setting velocity every frame overrides gravity and collisions, keeping a steady 10
        // units/s rise.
        rd.velocity = new Vector2(0, 10);
    }
}
