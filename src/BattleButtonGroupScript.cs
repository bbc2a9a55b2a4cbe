using UnityEngine;

public class BattleButtonGroupScript : MonoBehaviour
{
    [SerializeField] GameObject readButton, switchButton, battleButton;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // The battle button shows only while both the read and switch buttons are hidden. This is
        // checked every frame.
        if (readButton.active == true || switchButton.active == true)
        {
            battleButton.active = false;
        }
        else if(readButton.active == false && switchButton.active == false)
        {
            battleButton.active = true;
        }
    }
}
