using UnityEngine;

public class BrokenShrine1_3Script : MonoBehaviour
{
    [SerializeField] private GameObject[] shrine;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Swaps to the broken shrine after falling under local Y -3.21.
        if (transform.localPosition.y < -3.21f)
        {
            shrine[0].active = false;
            shrine[1].active = true;
        }
    }
}
