using UnityEngine;

public class TerminatorSample1_6Script : MonoBehaviour
{



    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Objects that fall below y = -12 are removed.
        if (transform.position.y < -12)
        {
            Destroy(this.gameObject);
        }
    }
}
