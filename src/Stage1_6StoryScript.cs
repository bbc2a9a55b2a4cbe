/*
 * Story trigger for stage 1-6. Variant "1" starts talk "1-6-1" and sets up targetGameObject[0].
 * Its follow-ups make that object walk to x -18, start talk "1-6-5" after 2.5 s and show
 * readButton after 5 s. Variant "2" starts "1-6-T1". Its follow-up restores control and shows
 * targetGameObject[1] after 0.2 s. Saved PlayerPrefs flags remove played triggers on later loads.
 */
using UnityEngine;
using DG.Tweening;

public class Stage1_6StoryScript : MonoBehaviour
{
    [SerializeField] private string scriptNumber;
    [SerializeField] private Nell_Script nell;
    [SerializeField] private TalkBoxGroupScript talkBoxGroup;
    [SerializeField] private bool isUse;
    [SerializeField] private bool isCanCtrl;
    [SerializeField] private GameObject[] targetGameObject;

    // Start is called before the first frame update
    void Start()
    {
        // A played trigger also destroys targetGameObject[0], so that object does not come back on
        // reload.
        if (PlayerPrefs.GetInt("1-6LeoRead") == 1 && scriptNumber == "1")
        {
            Destroy(targetGameObject[0]);
            Destroy(this.gameObject);
        }

        if (PlayerPrefs.GetInt("1-6TLeoRead") == 1 && scriptNumber == "2")
        {
            Destroy(targetGameObject[0]);
            Destroy(this.gameObject);
        }

        // On a first visit to variant "2", targetGameObject[1] stays hidden until stage1_6_T3
        // turns it on.
        if (scriptNumber == "2" && PlayerPrefs.GetInt("1-6TLeoRead") == 0)
        {
            targetGameObject[1].active = false;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (scriptNumber == "1")
        {
            stage1_6Talk1();
            PlayerPrefs.SetInt("1-6LeoRead", 1);
        }

        if (scriptNumber == "2")
        {
            stage1_6Talk2();
            PlayerPrefs.SetInt("1-6TLeoRead", 1);
        }
    }

    public void stage1_6Talk2()
    {
        nell.isCanCtrlMoveSys = false;
        nell.isCanCtrlJumpSys = false;
        nell.isRightButtonPush = false;
        nell.isLeftButtonPush = false;
        talkBoxGroup.isShow = true;
        talkBoxGroup.StartTalk("1-6-T1");
        GetComponent<BoxCollider2D>().enabled = false;
    }

    public void stage1_6Talk2_2()
    {
        nell.isCanCtrlMoveSys = true;
        nell.isCanCtrlJumpSys = true;
        // Invoke finds the method by its name string, so renaming stage1_6_T3 stops this delayed
        // call.
        Invoke("stage1_6_T3", 0.2f);
    }

    public void stage1_6_T3()
    {
        targetGameObject[1].active = true;
    }

    public void stage1_6Talk1()
    {
        nell.isCanCtrlMoveSys = false;
        nell.isCanCtrlJumpSys = false;
        nell.isRightButtonPush = false;
        nell.isLeftButtonPush = false;
        talkBoxGroup.isShow = true;
        talkBoxGroup.StartTalk("1-6-1");
        GetComponent<BoxCollider2D>().enabled = false;

        targetGameObject[0].transform.localScale = new Vector3(1, 1, 1);
    }

    public void stage1_6Talk1_2()
    {
        targetGameObject[0].GetComponent<Animator>().Play("Move");
        // The walk tween is linear over 6 seconds; the two Invoke delays below fall inside it, at
        // 2.5 s and 5 s.
        targetGameObject[0].transform.DOMoveX(-18, 6).SetEase(Ease.Linear);
        Invoke("stage1_6_3", 2.5f);
        Invoke("stage1_6_4", 5);
    }

    public void stage1_6_3()
    {
        talkBoxGroup.isShow = true;
        talkBoxGroup.StartTalk("1-6-5");
        // Sets Nell's scale x to 1 while talk "1-6-5" starts.
        nell.transform.localScale = new Vector3(1, 1, 1);
    }

    public void stage1_6_4()
    {
        talkBoxGroup.readButton.active = true;
    }

    public void stage1_6Talk1_3()
    {
        nell.isCanCtrlMoveSys = true;
        nell.isCanCtrlJumpSys = true;
    }

    /// <summary>
    /// Same steps as stage1_6Talk1: locks control, starts "1-6-1" again, turns off the collider and
    /// resets targetGameObject[0]'s scale.
    /// </summary>
    public void stage1_6Talk1_4()
    {
        nell.isCanCtrlMoveSys = false;
        nell.isCanCtrlJumpSys = false;
        nell.isRightButtonPush = false;
        nell.isLeftButtonPush = false;
        talkBoxGroup.isShow = true;
        talkBoxGroup.StartTalk("1-6-1");
        GetComponent<BoxCollider2D>().enabled = false;
        targetGameObject[0].transform.localScale = new Vector3(1, 1, 1);
    }
}
