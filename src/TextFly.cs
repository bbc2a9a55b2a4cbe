/*
 * Launches this text piece once when textGroup.isFly turns true, giving it gravity scale 200 and a
 * random upward velocity; isFlyOnce blocks any repeat.
 */
using UnityEngine;

public class TextFly : MonoBehaviour
{
    Rigidbody2D rigidbody;

    bool isFlyOnce;

    [SerializeField] TextFly textGroup;

    [SerializeField] bool isText = true;

    public bool isFly;

    void Start()
    {
        if (isText)
        {
            rigidbody = GetComponent<Rigidbody2D>();
        }
    }


    void Update()
    {
        if (isText && textGroup.isFly && !isFlyOnce)
        {
            isFlyOnce = true;
            rigidbody.gravityScale = 200;
            // Both Random.Range calls take ints, so the maximum is excluded: x is a whole number
            // from -3 to 2, and y from 500 to 999.
            rigidbody.velocity = new Vector2(Random.Range(-3, 3), Random.Range(500, 1000));
        }
    }
}
