/*
 * Runs the end sequence of stage 1-1 after the player reaches the goal trigger. OnTriggerEnter2D
 * freezes Nell, then timed Invoke calls pose her and release her so Update can walk her right to x
 * 257.53. Update opens a dialogue there and hands the camera to cameraTransform. It pans that
 * target left while the player can fire pooled rockets. On reaching x 0 it saves the clear flag,
 * shows the clear text, fades out and loads build index 1. The boolean fields act as one-shot
 * latches that stop each phase from repeating.
 */
using UnityEngine;
using UnityEngine.UI;
using Com.LuisPedroFonseca.ProCamera2D;
using DG.Tweening;

public class StageSystemScript1_1 : MonoBehaviour
{
    public bool isClear;

    public Rigidbody2D playerRigidbody2D;

    [SerializeField]
    private AudioSource audioSourceBGM;
    [SerializeField]
    private AudioSource audioSourceBGM2;

    [SerializeField]
    private GameObject clearSound;

    [SerializeField]
    private Nell_Script nell_Script;

    private bool isPlayerMove;
    private bool isMove;

    //Camera movement
    [SerializeField]
    private ProCamera2D proCamera2D;
    public ProCamera2DCinematics Cinematics;
    [SerializeField]
    private GameObject cameraTransform;

    [SerializeField]
    private GameObject rocketButton;
    [SerializeField]
    private GameObject rocketObj;
    [SerializeField]
    private GameObject rocketObj2;
    [SerializeField]
    private GameObject cameraObj;
    //rocket system
    [SerializeField]
    private GameObject[] mouseGroup;
    [SerializeField]
    private GameObject[] rocket;
    [SerializeField]
    private GameObject rocketGroup;
    [SerializeField]
    private int rocketGroupNumber;
    [SerializeField]
    private bool isFire;
    /// <summary>
    /// Decreased by frame time in Update. RocketFire shoots only while it is below 0 and then sets
    /// it to 0.12, which caps firing at about eight rockets per second.
    /// </summary>
    private float rocketFireWait;
    private bool isLeftMove;
    //Stage Clear
    public StageClearTextScript[] stageClearText;
    [SerializeField]
    private FadeInOutScript fade;
    private bool clearLock;
    private bool clearLock2;
    private bool clearLock3;
    [SerializeField]
    private GameObject eyestar;

    [SerializeField]
    private TalkBoxGroupScript talkBoxGroup;
    public bool isTalkBoxShow;
    public bool isGetAmmoBox;
    private bool isAmmoTalkShow;
    private bool isGetBounce;

    [SerializeField]
    private AudioSource[] rocketEffect;
    [SerializeField]
    private Animator rocketAnim;

    [SerializeField]
    private GameObject Achievement1_21Check;

    [SerializeField]
    private bool isCameraLeftMove;

    [SerializeField]
    private Canvas uiGroup;
    [SerializeField]
    private bool isUIHide;

    // Use this for initialization
    void Start()
    {
        //Rocket first launcher init
        for (int i = 0; i < 20; i++)
        {
            // Twenty rockets are created once, parked at (-20, 100) as children of rocketGroup,
            // and reused in turn by RocketFire. The serialized rocket array therefore needs at
            // least 20 slots.
            rocket[i] = Instantiate(rocketObj, new Vector3(-20f, 100f, 0f), Quaternion.identity);
            rocket[i].transform.parent = rocketGroup.transform;
        }

        // Overrides any inspector value with the AudioSource on the scene object named "BGM".
        audioSourceBGM = GameObject.Find("BGM").GetComponent<AudioSource>();
    }

    //Rocket first

    public void RocketFire()
    {
        if (rocketFireWait < 0)
        {
            if (isFire)
            {
                // Random.Range with int arguments excludes the maximum, so the offset is -3 to 2.
                // With cameraObj at x 100, a rocket is set at x 107 to 112 and height 10.
                rocket[rocketGroupNumber].GetComponent<RocketSmasherScript>().SetRocket(new Vector3(cameraObj.transform.position.x + 10f + UnityEngine.Random.Range(-3, 3), 10f, 0f));

                rocketGroupNumber++;

                // Wrapping at 20 makes the pool round-robin. At the capped rate, the 21st shot
                // reuses the first rocket about 2.4 seconds after it was set.
                if (rocketGroupNumber >= 20)
                {
                    rocketGroupNumber = 0;
                }

                rocketFireWait = 0.12f;
            }
        }
    }

    public void RocketFireOn()
    {
        isFire = true;
    }

    public void RocketFireStop()
    {
        isFire = false;
    }

    void CinematicsPause()
    {
        Cinematics.Pause();
    }

    // Update is called once per frame
    void Update()
    {
        // Keeps counting down while not firing, so the first shot after RocketFireOn goes out on
        // that same frame.
        rocketFireWait -= 1 * Time.deltaTime;

        RocketFire();

        // Holds while Nell is left of 257.53 and no dialogue is shown. It forces a rightward speed
        // of 6 and hides the canvas. An Invoke of CinematicsPause is queued on every such frame,
        // one second after each Play.
        if (isPlayerMove && playerRigidbody2D.transform.position.x < 257.53f && talkBoxGroup.isShow == false)
        {
            Cinematics.Play();
            Invoke("CinematicsPause", 1f);
            playerRigidbody2D.velocity = new Vector2(6f, playerRigidbody2D.velocity.y);
            isUIHide = true;
            uiGroup.enabled = false;
        }

        // If the ammo box was taken, the "1-1-1" dialogue opens once while walking. The
        // isAmmoTalkShow latch stops it from firing again.
        if (isPlayerMove && playerRigidbody2D.transform.position.x < 257.53f - 3f && isGetAmmoBox && !isAmmoTalkShow)
        {
            talkBoxGroup.isShow = true;
            isAmmoTalkShow = true;
            talkBoxGroup.StartTalk("1-1-1");
        }

        // On reaching x 257.53 with no dialogue shown yet, Nell stops, "1-1-6" opens and the
        // launcher animation starts. The ammo-box dialogue uses its own latch, so this block still
        // runs once.
        if(playerRigidbody2D.transform.position.x >= 257.53f && !isTalkBoxShow)
        {
            talkBoxGroup.isShow = true;
            isTalkBoxShow = true;
            talkBoxGroup.StartTalk("1-1-6");
            playerRigidbody2D.velocity = new Vector2(0f, playerRigidbody2D.velocity.y);
            rocketAnim.Play("RocketLauncher1_2");
            rocketEffect[0].Play();
        }

        // Runs only after the 1-1-6 dialogue closes and talkBoxGroup.isShow is false again. The
        // inner block is one-time setup guarded by isGetBounce. The rest repeats every frame,
        // moving the target left at 20 units per second until it reaches 230.
        if (playerRigidbody2D.transform.position.x >= 257.53f && cameraTransform.transform.position.x > 230f && isTalkBoxShow && !talkBoxGroup.isShow)
        {
            if (isGetBounce == false)
            {
                Cinematics.Stop();
                isUIHide = false;
                uiGroup.enabled = true;
                uiGroup.transform.localScale = new Vector3(1f,1f,1f);
                audioSourceBGM2.Play();
                isGetBounce = true;
                mouseGroup[0].active = false;
                mouseGroup[1].active = true;
                rocketEffect[0].Stop();
                rocketEffect[1].Play();
            }
            cameraTransform.transform.position = new Vector3(cameraTransform.transform.position.x - 20f * Time.deltaTime, cameraTransform.transform.position.y, -10f);
            Cinematics.enabled = false;
            // The targets are replaced every frame so ProCamera2D follows only cameraTransform.
            // Zero horizontal smoothness makes it track the pan exactly.
            proCamera2D.RemoveAllCameraTargets(0f);
            proCamera2D.AddCameraTarget(cameraTransform.transform, 1f, 1f, 0f);
            proCamera2D.HorizontalFollowSmoothness = 0f;
            isCameraLeftMove = true;
        }

        // From 230 down to 0 the pan slows to 8 units per second, about 29 seconds in total. The
        // rocket button is shown for this stretch.
        if (cameraTransform.transform.position.x > 0 && cameraTransform.transform.position.x <= 230f && isCameraLeftMove)
        {
            rocketButton.active = true;
            cameraTransform.transform.position = new Vector3(cameraTransform.transform.position.x - 8f * Time.deltaTime, cameraTransform.transform.position.y, -10f);
        }

        // clearLock2 and clearLock3 make this block run once. The Invoke delays put the clear text
        // at 2 s, the fade at 4 s and the scene load at 6 s.
        if (cameraTransform.transform.position.x <= 0 && isCameraLeftMove == true && !clearLock2 && !clearLock3)
        {
            clearLock3 = true;
            isFire = false;

            rocketButton.active = false;

            clearLock = true;
            clearLock2 = true;

            Invoke("TextShow", 2f);

            PlayerPrefs.SetInt("StageClear1-1", 1);

            Invoke("FadeIn1", 4f);
            Invoke("ReturnMainMenu", 6f);

            // isCameraLeftMove is cleared below, which also stops the slow-pan block on the
            // following frames.
            Achievement1_21Check.active = true;

            isCameraLeftMove = false;
        }

        if(clearLock)
        {
            // Each frame subtracts volume times frame time, an exponential decay of about e^-t.
            // After 2 seconds adjustVolume is near 14 percent of its start, and about 0.25 percent
            // by the 6 s load.
            audioSourceBGM2.GetComponent<BGMVolumeCtrlScript>().adjustVolume = audioSourceBGM2.GetComponent<BGMVolumeCtrlScript>().adjustVolume - audioSourceBGM2.GetComponent<BGMVolumeCtrlScript>().adjustVolume * Time.deltaTime * 1f;
        }
    }

    public void TextShow()
    {

        stageClearText[0].TextShow();
        stageClearText[1].TextShow();
    }

    void FadeIn1()
    {
        fade.FadeIn1();
    }

    void ReturnMainMenu()
    {
        Application.LoadLevel(1);
    }

    void PlayerMove()
    {
        nell_Script.isPose = false;
        isPlayerMove = true;
    }

    void PlayerPose()
    {
        nell_Script.isPose = true;
        eyestar.active = true;
    }

    /// <summary>
    /// Only a collider whose object is named exactly "Nell" counts. Disabling this BoxCollider2D at
    /// once keeps the trigger from running a second time.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "Nell")
        {
            isClear = true;
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            //StageClear
            PlayerPrefs.SetInt("BGM_Loop", 0);
            GameObject clearSoundObj = Instantiate(clearSound, new Vector3(0, 0, 0), Quaternion.identity);
            nell_Script.isStageClear = true;
            // Pose at 2.5 s and release at 4 s. PlayerMove sets isPlayerMove, which is what lets
            // Update start the scripted walk.
            Invoke("PlayerPose", 2.5f);
            Invoke("PlayerMove", 4f);
            // Releasing both move buttons and zeroing horizontal speed stops input-driven motion
            // before the walk begins. hurtArea is switched off for the rest of the sequence.
            nell_Script.LeftMoveButtonUp();
            nell_Script.RightMoveButtonUp();
            playerRigidbody2D.velocity = new Vector2(0f, playerRigidbody2D.velocity.y);
            nell_Script.hurtArea.gameObject.active = false;

        }
    }
}
