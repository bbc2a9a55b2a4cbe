using UnityEngine;

public class MouseLookAt1_4Script : MonoBehaviour
{
    [SerializeField]
    private GameObject keyMouse;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Turns this object toward keyMouse by flipping its x scale; when both x values are equal
        // the scale is -1.
        if(keyMouse.transform.position.x < transform.position.x)
        {
            transform.localScale = new Vector3(1, 1, 1);
        }
        else{
            transform.localScale = new Vector3(-1, 1, 1);
        }
    }
}
