/*
 * Gates a tutorial area. Touching this object starts the T-1-1 talk and locks Nell's controls;
 * after the talk box closes, Nell is pushed left and LeftMove gives control back 0.5 s later. The
 * wall is destroyed and this collider turned off once all four dummies report a change count above
 * zero.
 */
using UnityEngine;

public class DummyHurtCheckScript : MonoBehaviour
{
    [SerializeField] private FakeDummyScript[] dummy;
    [SerializeField] private CameraFollow cameraFollow;
    [SerializeField] private GameObject wall;
    [SerializeField] private Nell_Script nell;
    [SerializeField] private TalkBoxGroupScript talkBoxGroup;
    public bool isTalkBoxShow;
    bool isRun;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // This is checked every frame, so dummy must hold at least four entries.
        if(dummy[0].GetChangedNumber() > 0 && dummy[1].GetChangedNumber() > 0 && dummy[2].GetChangedNumber() > 0 && dummy[3].GetChangedNumber() > 0)
        {
            GetComponent<BoxCollider2D>().enabled = false;
            Destroy(wall);
        }

        if (isRun)
        {
            // While the talk is flagged as shown, the move and jump control flags are held off and
            // both direction presses are cleared every frame.
            if (isTalkBoxShow)
            {
                nell.isCanCtrlMoveSys = false;
                nell.isCanCtrlJumpSys = false;
                nell.isRightButtonPush = false;
                nell.isLeftButtonPush = false;
            }
            if(!talkBoxGroup.isShow && isTalkBoxShow && !nell.isLeftButtonPush)
            {
                nell.isLeftButtonPush = true;
                Invoke("LeftMove", 0.5f);
            }
        }
    }
    void LeftMove()
    {
        nell.isLeftButtonPush = false;
        isTalkBoxShow = false;
        isRun = false;
        nell.isCanCtrlMoveSys = true;
        nell.isCanCtrlJumpSys = true;
    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        isRun = true;
        talkBoxGroup.isShow = true;
        isTalkBoxShow = true;
        talkBoxGroup.StartTalk("T-1-1");

    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        isRun = true;
        talkBoxGroup.isShow = true;
        isTalkBoxShow = true;
        talkBoxGroup.StartTalk("T-1-1");
    }
    /// <summary>
    /// Clears the right press on each physics step while something stays in the trigger.
    /// </summary>
    void OnTriggerStay2D(Collider2D collision)
    {
        nell.isRightButtonPush = false;
    }
}
