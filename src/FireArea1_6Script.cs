using UnityEngine;

/// <summary>
/// Shows the fire button only while the object named "Nell" is inside this trigger.
/// </summary>
public class FireArea1_6Script : MonoBehaviour
{
    [SerializeField] private GameObject fireButton;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Matches by object name, so a renamed player is not detected.
        if(collision.name == "Nell")
        {
            fireButton.SetActive(true);
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if(collision.name == "Nell")
        {
            fireButton.SetActive(false);
        }
    }
}
