/*
 * Talk trigger for the object named "Nell". Entering sets controlCheck, shows readButton and
 * allows reading. While Nell is inside, J, X or Space starts the talk named by talkNumber, unless
 * the talk box group is already showing. Each frame in the zone, Nell's movement and jump are
 * locked while the talk box shows and given back when it does not. Stay allows reading again once
 * the box is hidden. Exit clears all three.
 */
using UnityEngine;

public class SighScript2 : MonoBehaviour
{
    [SerializeField] private GameObject readButton;
    public bool isCanRead;
    [SerializeField] private Nell_Script nell;
    public string talkNumber;
    [SerializeField] private TalkBoxGroupScript talkBoxGroup;
    private bool controlCheck;
    [SerializeField] private GameObject[] tarObj;

    [SerializeField] private bool isUseFaceTarObj;
    [SerializeField] private GameObject nellObject;
    [SerializeField] private GameObject targetObject;
    // Start is called before the first frame update
    void Start()
    {
        nell = GameObject.Find("Nell").GetComponent<Nell_Script>();
    }

    // Update is called once per frame
    void Update()
    {
        // Flip targetObject so it faces Nell: a scale x of -1 when Nell is to its right, otherwise
        // 1.
        if (isUseFaceTarObj)
        {
            if (nellObject.transform.position.x > targetObject.transform.position.x)
            {
                targetObject.transform.localScale = new Vector3(-1, 1, 1);
            }
            else
            {
                targetObject.transform.localScale = new Vector3(1, 1, 1);
            }
        }

        if (Input.GetKeyDown(KeyCode.J) || Input.GetKeyDown(KeyCode.X)
            || Input.GetKeyDown(KeyCode.Space))
        {
            // The isShow check stops a key press from restarting a talk that is already running.
            if (isCanRead && !talkBoxGroup.isShow)
            {
                // Nell is turned toward targetObject using the opposite sign from the target's
                // flip: a scale x of 1 when Nell is on the right.
                if (isUseFaceTarObj)
                {
                    if (nellObject.transform.position.x > targetObject.transform.position.x)
                    {
                        nellObject.transform.localScale = new Vector3(1, 1, 1);
                    }
                    else
                    {
                        nellObject.transform.localScale = new Vector3(-1, 1, 1);
                    }
                }
                talkRead();

                // After the first read, "T-TZ-1" becomes "T-TZ-2", so later reads play the second
                // talk; tarObj[0]'s trainNumber is changed to match.
                if (talkNumber == "T-TZ-1")
                {
                    talkNumber = "T-TZ-2";
                    tarObj[0].GetComponent<talkBoxScript>().trainNumber = "T-TZ-2";
                }
            }
        }

        // controlCheck is true only between Enter and Exit, so controls are locked and restored
        // only while Nell is in the zone. The push flags are cleared so a held direction does not
        // carry into the talk.
        if (controlCheck)
        {
            if (talkBoxGroup.isShow)
            {
                nell.isCanCtrlMoveSys = false;
                nell.isCanCtrlJumpSys = false;
                nell.isRightButtonPush = false;
                nell.isLeftButtonPush = false;
            }
            else
            {
                nell.isCanCtrlMoveSys = true;
                nell.isCanCtrlJumpSys = true;
            }
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.name == "Nell")
        {
            controlCheck = false;
            readButton.active = false;
            isCanRead = false;
        }
    }

    public void talkRead()
    {
        // Clearing isCanRead stops a second press from starting the talk again; OnTriggerStay2D
        // sets it back only when isShow is false.
        isCanRead = false;
        talkBoxGroup.isShow = true;
        print(talkNumber);
        talkBoxGroup.StartTalk(talkNumber);
    }

    private void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.name == "Nell" && talkBoxGroup.isShow == false)
        {
            isCanRead = true;
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "Nell")
        {
            controlCheck = true;
            readButton.active = true;
            isCanRead = true;
        }
    }
}
