using UnityEngine;

public class KeyMouseConveyorCheck1_4 : MonoBehaviour
{
    [SerializeField]
    private GameObject tarKeyMouse;
    [SerializeField]
    private GameObject[] targetObject;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // These are local coordinates: once tarKeyMouse is between x 35.5 and 45.5 and below y
        // -6.5, targetObject[0] is destroyed.
        if(targetObject[0] != null && tarKeyMouse.transform.localPosition.x > 35.5f && tarKeyMouse.transform.localPosition.x < 45.5f && tarKeyMouse.transform.localPosition.y < -6.5f)
        {
            Destroy(targetObject[0].gameObject);
        }
    }
}
