/*
 * Runs a scripted ending scene. Player control on Nell_Script is forced off every frame. Step1
 * starts on a timer and opens the first dialogue, and the public Step methods move Leo, show an
 * ice-tea icon, pose the player, fade the music and hand over to StageSystemScript1_5. Only
 * Step1→Step4 and Step7→Step8 are chained here by Invoke. The other public steps have to be called
 * from outside this class, in order.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class NPCGroundX1_5Script : MonoBehaviour
{
    [SerializeField]
    private TalkBoxGroupScript talkBoxGroup;

    [SerializeField]
    private Animator leoAnim;
    [SerializeField]
    private bool isLeoRightMove;  //Leo是否往右移動

    [SerializeField]
    private GameObject iceTea;

    [SerializeField]
    private Nell_Script nell_Script;

    [SerializeField]
    private StageSystemScript1_5 stageSystemScript1_5;

    [SerializeField]
    private GameObject bgmEnd;

    [SerializeField]
    private GameObject lizi;

    // Start is called before the first frame update
    void Awake()
    {
        // Clearing the button flags in Awake, before any Start runs, stops a held direction from
        // carrying over into the cutscene.
        nell_Script.isLeftButtonPush = false;
        nell_Script.isRightButtonPush = false;
    }
    
    void Start()
    {
        Invoke("Step1", 2f);
        Destroy(lizi);
    }

    // Update is called once per frame
    void Update()
    {
        // These flags are cleared every frame rather than once, so anything that sets them again
        // during the scene is overridden.
        nell_Script.isCanCtrlJumpSys = false;
        nell_Script.isCanCtrlMoveSys = false;
        nell_Script.isLeftButtonPush = false;
        nell_Script.isRightButtonPush = false;

        if(isLeoRightMove == true)
        {
            leoAnim.transform.parent.GetComponent<Rigidbody2D>().velocity = new Vector2(2.5f, 0f);  //更改剛體的速度
            // Leo walks right at 2.5 units/s until his parent passes x = 17.8. He is then stopped,
            // set to Idle, and the read button is shown to continue the dialogue.
            if(leoAnim.transform.parent.position.x >= 17.8f)
            {
                isLeoRightMove = false;
                talkBoxGroup.readButton.active = true;

                leoAnim.transform.parent.GetComponent<Rigidbody2D>().velocity = new Vector2(0f, 0f);  //更改剛體的速度
                leoAnim.Play("Idle");
            }
        }
    }

    private void Step1()
    {
        bgmEnd.active = true;
        talkBoxGroup.isShow = true;
        leoAnim.Play("Wave1");
        talkBoxGroup.StartTalk("Text1-5-Demo1");
    }

    /// <summary>
    /// Step2 only starts the walk. The arrival check in Update ends it.
    /// </summary>
    public void Step2()
    {
        leoAnim.Play("Move");
        isLeoRightMove = true;
    }

    public void Step3()
    {
        // The four tweens make one icon pop-in. It slides to x 0 and fades in over 0.2 s, then
        // after a 1.5 s delay slides to 50 and fades out. Step4 follows at 2 s, just after the
        // icon leaves.
        iceTea.transform.DOLocalMoveX(0, 0.2f).SetEase(Ease.Linear);  //飲料Icon位置
        iceTea.GetComponent<Image>().DOFade(1f, 0.2f).SetEase(Ease.Linear);  //飲料Icon透明度
        iceTea.transform.DOLocalMoveX(50, 0.2f).SetEase(Ease.Linear).SetDelay(1.5f);  //飲料Icon位置
        iceTea.GetComponent<Image>().DOFade(0f, 0.2f).SetEase(Ease.Linear).SetDelay(1.5f);  //飲料Icon透明度

        Invoke("Step4", 2f);
    }

    private void Step4()
    {
        talkBoxGroup.isShow = true;
        talkBoxGroup.StartTalk("Text1-5-Demo5");
    }

    public void Step5()
    {
        leoAnim.Play("Wave2");
    }

    public void Step6()
    {
        nell_Script.isPose = true;
    }

    public void Step7()
    {
        Invoke("Step8", 0.5f);
        // The volume controller is disabled first, so it cannot fight the 0.5 s fade to silence.
        // Step8 is timed to start as the fade ends.
        bgmEnd.GetComponent<BGMVolumeCtrlScript>().enabled = false;
        bgmEnd.GetComponent<AudioSource>().DOFade(0, 0.5f);
    }

    public void Step8()
    {
        stageSystemScript1_5.FadeIn1();
    }
}
