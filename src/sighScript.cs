/*
 * Shows a read button while the object named Nell stays in this trigger and hides it when Nell
 * leaves. With isOldButton set, it also passes readNumber to the button's StageReadScript and
 * closes readWin on exit. Without that flag, only the button is toggled.
 */
using UnityEngine;

public class sighScript : MonoBehaviour
{
    [SerializeField]
    GameObject readButton;
    [SerializeField]
    string readNumber;
    [SerializeField]
    GameObject readWin;
    [SerializeField]
    GameObject readBoxCollider;
    [SerializeField]
    bool isOldButton = true;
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
            if (isOldButton == true)
            {
                // This is written on every frame of the stay, so the most recent sign Nell stands
                // in decides the number.
                readButton.GetComponent<StageReadScript>().readNumber = readNumber;
            }

        }
    }
    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.name == "Nell")
        {
            readButton.active = false;
            if (isOldButton == true)
            {
                readWin.active = false;
            }
        }
    }
}
