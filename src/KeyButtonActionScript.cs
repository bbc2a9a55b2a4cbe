/*
 * Polls J, X and joystick button 2 each frame and compares buttonName against fixed strings. A
 * match forwards the input to a Nell_Script action, to a component on actionObject, or to a
 * component on this object. Presses, holds and releases are handled in three separate passes. A
 * name that matches no string does nothing.
 */
using UnityEngine;

public class KeyButtonActionScript : MonoBehaviour
{
    [SerializeField]
    private string buttonName;
    [SerializeField]
    private Nell_Script nell_Script;
    [SerializeField]
    private GameObject actionObject;

    // Start is called before the first frame update
    void Start()
    {
        // This replaces the Inspector value, so an object named Nell must exist at Start.
        nell_Script = GameObject.Find("Nell").GetComponent<Nell_Script>();
    }

    // Update is called once per frame
    void Update()
    {
        #region 单击行为
        if (Input.GetKeyDown(KeyCode.J) || Input.GetKeyDown(KeyCode.X)|| Input.GetKeyDown(KeyCode.Joystick1Button2))
        {
            if (buttonName == "Apple")
                nell_Script.FreezeShot();
            if (buttonName == "Cheese")
                nell_Script.CheeseBall();
            if (buttonName == "Uno")
                nell_Script.GetUno();
            if (buttonName == "Pan")
                nell_Script.PanAttack();
            if (buttonName == "ThunderredFire")
            {
                // Nell is turned to face x scale -1 before firing. actionObject must carry an
                // EnegyCatcherScript.
                nell_Script.transform.localScale = new Vector3(-(1), 1, 1);
                nell_Script.ThunderredFire();
                actionObject.GetComponent<EnegyCatcherScript>().Fire();
            }
            if (buttonName == "GearWheel1_6")
                nell_Script.GearWheel1_6();
            // Saber reuses the same PanAttack call as Pan.
            if (buttonName == "Saber")
                nell_Script.PanAttack();
            if (buttonName == "Laser")
                nell_Script.LaserAttack();
            if (buttonName == "LeoStrap")
                nell_Script.CtrlDoctorCoffee();
            if (buttonName == "Switch_" )
                actionObject.GetComponent<SwitchButtonScript>().UseSwitch();
            // Read and Messages are ignored while Time.timeScale is 0.
            if (buttonName == "Read" && Time.timeScale != 0)
                GetComponent<StageReadScript>().ReadShow();
            if (buttonName == "Messages" && Time.timeScale != 0)
                GetComponent<SighMessagesOpen>().Messages();
        }
        #endregion

        #region 长按行为
        // For J and X this pass runs only on the press frame, but joystick button 2 triggers it on
        // every frame it is held. Each Rocket name pairs with a stop or up call in the release
        // pass below.
        if (Input.GetKeyDown(KeyCode.J) || Input.GetKeyDown(KeyCode.X)|| Input.GetKey(KeyCode.Joystick1Button2))
        {
            if (buttonName == "Rocket1_1")
            {
                actionObject.GetComponent<StageSystemScript1_1>().RocketFireOn();
            }
            if (buttonName == "Rocket1_2")
            {
                actionObject.GetComponent<StageSystemScript1_2>().RocketFireOn();
            }
            if (buttonName == "Rocket1_3")
            {
                actionObject.GetComponent<StageSystemScript1_3>().buttonDown();
            }
            if (buttonName == "Rocket1_4")
            {
                actionObject.GetComponent<StageSystemScript1_4>().buttonDown();
            }
            if (buttonName == "Rocket1_6")
            {
                actionObject.GetComponent<StageSystemScript1_6>().KeyDown();
            }

        }
        #endregion
        #region 
        // Releasing any of the three inputs ends the hold for every Rocket variant.
        if (Input.GetKeyUp(KeyCode.J) || Input.GetKeyUp(KeyCode.X) || Input.GetKeyUp(KeyCode.Joystick1Button2))
        {
            if (buttonName == "Rocket1_1")
            {
                actionObject.GetComponent<StageSystemScript1_1>().RocketFireStop();
            }
            if (buttonName == "Rocket1_2")
            {
                actionObject.GetComponent<StageSystemScript1_2>().RocketFireStop();
            }
            if (buttonName == "Rocket1_3")
            {
                actionObject.GetComponent<StageSystemScript1_3>().buttonUp();
            }
            if (buttonName == "Rocket1_4")
            {
                actionObject.GetComponent<StageSystemScript1_4>().buttonUp();
            }
            if (buttonName == "Rocket1_6")
            {
                actionObject.GetComponent<StageSystemScript1_6>().KeyUp();
            }
        }
        #endregion
    }
}
