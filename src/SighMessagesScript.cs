using UnityEngine;

public class SighMessagesScript : MonoBehaviour
{
    [SerializeField] private GameObject readButton;
    [SerializeField] private string readNumber;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.name == "Nell")
        {
            readButton.active = true;
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.name == "Nell")
        {
            readButton.active = false;
        }
    }
}
