/*
 * Opens a dialogue in the shared TalkBoxGroupScript when the player enters the trigger, or when J
 * or Z is pressed while inside it. While the box is shown, Nell cannot move or jump. When the
 * group's isShow reads false, Update gives control back and calls OnTalkFinished once. For
 * actionNumber "1-Boss-1", that call starts the boss action and two sounds.
 */
using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine;
using UnityEngine.EventSystems;

public class talkBoxScript : MonoBehaviour
{
    [SerializeField] Nell_Script nell;
    [SerializeField] TalkBoxGroupScript talkBoxGroup;
    public bool isTalkBoxShow;
    public string trainNumber;
    bool isTalking = false;
    /// <summary>
    /// Set while a collider stays in the trigger, so a key press only restarts the dialogue nearby.
    /// </summary>
    bool enter = false;

    [SerializeField] string actionNumber;
    [SerializeField] GameObject[] targetObject;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if(isTalking)
        {
            if(talkBoxGroup.isShow)
            {
                nell.isCanCtrlMoveSys = false;
                nell.isCanCtrlJumpSys = false;
                // Clearing held-button flags stops Nell walking on from input held when the
                // dialogue opened.
                nell.isRightButtonPush = false;
                nell.isLeftButtonPush = false;
            }
            else
            {
                nell.isCanCtrlMoveSys = true;
                nell.isCanCtrlJumpSys = true;
            }

            // Clearing isTalking makes this ending branch and OnTalkFinished run once per
            // dialogue.
            if(!talkBoxGroup.isShow)
            {
                isTalkBoxShow = false;
                isTalking = false;
                OnTalkFinished();
            }
        }

        if(Input.GetKeyDown(KeyCode.J) || Input.GetKeyDown(KeyCode.Z) && !talkBoxGroup.isShow)
        {
            if (enter && !talkBoxGroup.isShow)
            {
                StartTalk();
            }
        }
    }
    public void OnTalkFinished()
    {
        if(actionNumber == "1-Boss-1")
        {
            // targetObject needs at least three entries: a BossBangActionScript, then two
            // AudioSources.
            targetObject[0].GetComponent<BossBangActionScript>().actionNumber = 1;
            targetObject[1].GetComponent<AudioSource>().Play();
            targetObject[2].GetComponent<AudioSource>().Play();
        }
    }

    public void StartTalk()
    {
        isTalking = true;
        talkBoxGroup.isShow = true;
        talkBoxGroup.StartTalk(trainNumber);
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        isTalking = true;
        talkBoxGroup.isShow = true;
        talkBoxGroup.StartTalk(trainNumber);
        // Disabling the collider keeps this trigger from starting the dialogue automatically
        // again.
        GetComponent<BoxCollider2D>().enabled = false;
    }

    private void OnTriggerStay2D(Collider2D collision)
    {
        enter = true;
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        enter = false;
    }
}
