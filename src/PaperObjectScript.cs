using UnityEngine;

public class PaperObjectScript : MonoBehaviour
{
    /// <summary>
    /// Public list of paper dolls, set in the Inspector.
    /// </summary>
    public GameObject[] paperDoll;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
