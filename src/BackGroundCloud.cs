using UnityEngine;

public class BackGroundCloud : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    [SerializeField] float speed = 0.2f, minRange = -30, maxRange = 90;


    // Update is called once per frame
    void Update()
    {
        transform.localPosition = new Vector3(transform.localPosition.x - speed * Time.deltaTime, transform.localPosition.y, transform.localPosition.z);
        // Past minRange the cloud jumps right by maxRange rather than to it. For example, it goes
        // from -30 to 60.
        if(transform.localPosition.x <= minRange)
        {
            transform.localPosition = new Vector3(transform.localPosition.x + maxRange, transform.localPosition.y, transform.localPosition.z);
        }
    }
}
