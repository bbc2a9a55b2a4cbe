/*
 * Runs a three-stage knockdown sequence on the character's animator. Each time the IsLifeCheck
 * flag turns false while a lay-down state plays, the script plays TredreHurt, then moves to the
 * next lay-down state and sets the flag true again. The first knockdown swaps the ground signs and
 * opens dialogue "T-T7-1", and the second knockdown only switches the ID to "T-T8-1". Every frame
 * the script also gates the hit box, and while a dialogue opened by ShowTalkBox is showing, it
 * locks player movement and sign reading.
 */
using UnityEngine;
using UnityEngine.UI;

public class TredreSceneTScript : MonoBehaviour
{
    #region 节点区
    [SerializeField] private Nell_Script nell;//节点获取
    [SerializeField] private TalkBoxGroupScript talkBoxGroup;//对话框组合
    #endregion

    #region 公开变量区
    public bool isTalkBoxShow;//对话框状态显示判断（用于控制开对话框）
    public string trainNumber;//对话的ID编号
    #endregion

    #region 私有变量区
    //判断锁组
    bool thisSighCanReadCheck;
    bool activeChange;
    #endregion

    [SerializeField]
    IsLifeCheck isLife;//判断角色存活状态
    /// <summary>
    /// Values used: 0 for the first lay state, 1 for the second, 2 while the hurt clip that leads
    /// into the third plays, and 3 for the third.
    /// </summary>
    public int part;//判定倒地关卡内角色阶段

    [SerializeField]
    Animator animator;//动画组件引用
    AnimatorStateInfo currentInfo;//当前动画信息参数

    [SerializeField] GameObject[] sigh;//地上的牌子

    void Start()
    {
        //初始化——对话编号选哪份
        trainNumber = "T-T7-1";
    }

    void Update()
    {
        // This is a snapshot of layer 0 taken once per frame, so a clip started by Play below is
        // not seen by the later checks until the next frame.
        currentInfo = animator.GetCurrentAnimatorStateInfo(0);//动画片段实例化

        if (part==0&&isLife.isLife==false&&currentInfo.IsName("TredreLayNormalP1"))
        {
            // Only the first knockdown swaps the signs: sign 0 is hidden and sign 1 is shown.
            sigh[0].active = false;
            sigh[1].active = true;
            animator.Play("TredreHurt");
            ShowTalkBox();
        }
        // When the hurt clip is past 95% in part 0, the character moves to the second lay state
        // and isLife is reset so the next hit can be detected.
        if (currentInfo.normalizedTime > 0.95f && currentInfo.IsName("TredreHurt")&&part==0)
        {
            animator.Play("TredreLayNormalP2");
            isLife.isLife = true;
            part = 1;
        }

        if (part == 1 && isLife.isLife == false && currentInfo.IsName("TredreLayNormalP2"))
        {
            trainNumber = "T-T8-1";
            animator.Play("TredreHurt");
            part = 2;
        }
        if (currentInfo.normalizedTime > 0.95f && currentInfo.IsName("TredreHurt")&&part==2)
        {
            animator.Play("TredreLayNormalP3");
            isLife.isLife = true;
            part = 3;
        }
        // A hit in part 3 drops back to part 2, so the hurt clip replays and the check above
        // returns the character to part 3.
        if (part==3&&isLife.isLife==false&&currentInfo.IsName("TredreLayNormalP3"))
        {
            animator.Play("TredreHurt");
            part = 2;
        }
        if (part == 3&&!currentInfo.IsName("TredreHurt"))
        {
            animator.Play("TredreLayNormalP3");
        }
       

        //判断开启交互
        if (nell.gameObject.GetComponent<Rigidbody2D>().velocity.y < 0 && talkBoxGroup.isShow == false)
        {
            // The hit box is enabled only while the player falls and no dialogue shows. For
            // example, a y velocity of -3 enables it, and 0 or a rising velocity disables it.
            isLife.GetComponent<BoxCollider2D>().enabled = true;
        }
        else
        {
            isLife.GetComponent<BoxCollider2D>().enabled = false;
        }

        #region 对话开始时阻断交互
        // Only ShowTalkBox sets activeChange, so this block runs from the moment a dialogue opens
        // until the first frame after it closes.
        if (activeChange == true)
        {
            if (talkBoxGroup.isShow == true)
            {
                nell.isCanCtrlMoveSys = false;
                nell.isCanCtrlJumpSys = false;
                nell.isRightButtonPush = false;
                nell.isLeftButtonPush = false;
                sigh[0].GetComponent<SighScript2>().isCanRead = false;
                sigh[1].GetComponent<SighScript2>().isCanRead = false;
            }
            else
            {
                nell.isCanCtrlMoveSys = true;
                nell.isCanCtrlJumpSys = true;
                sigh[0].GetComponent<SighScript2>().isCanRead = true;
                sigh[1].GetComponent<SighScript2>().isCanRead = true;
            }

            // The same closed state restores the controls above and clears activeChange, so the
            // restore happens once per dialogue.
            if (talkBoxGroup.isShow == false)
            {
                isTalkBoxShow = false;
                activeChange = false;
            }
        }
        #endregion
    }

    //如果被攻击到就开启方法
    public void ShowTalkBox()
    {
        // The trainNumber current at the time of the call picks the dialogue, and activeChange
        // makes the next Update lock the controls.
        activeChange = true;
        talkBoxGroup.isShow = true;
        talkBoxGroup.StartTalk(trainNumber);
    }
}
