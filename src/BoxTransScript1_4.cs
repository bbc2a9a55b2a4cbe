using UnityEngine;

/// <summary>
/// Loops the object back to its origin after it slides 30 local units along X.
/// </summary>
public class BoxTransScript1_4 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (transform.localPosition.x >= 30)
        {
            transform.localPosition = new Vector3(0, 0 ,0);
        }
    }
}
