using UnityEngine;

public class backgroundGroupScript : MonoBehaviour
{
    public float speed = 1;
    public Transform cTransform;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The x position follows cTransform scaled by speed: a speed of 0.5 moves half as far. y
        // and z stay where they are.
        transform.position = new Vector3(cTransform.transform.position.x* speed, transform.position.y,transform.position.z);
    }
}
