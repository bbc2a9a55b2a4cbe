/*
 * Runs the end sequence of stage 1-2 once Nell enters the goal trigger. She is frozen, posed, then
 * walked right to about x 287.88, where a dialogue opens. The camera target then pans left to x 0
 * while the player fires pooled rockets. Compared with StageSystemScript1_1, this version also
 * hides trapGroup during the walk, plays two launcher animators and fills an Image meter every
 * frame. It also parks a rocket above aimGroup[3] on the 10th and 20th shots. Reaching x 0 saves
 * "StageClear1-2", hides every aim marker, fades out and loads build index 1.
 */
using UnityEngine;
using UnityEngine.UI;
using Com.LuisPedroFonseca.ProCamera2D;
using DG.Tweening;

public class StageSystemScript1_2 : MonoBehaviour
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

    //Camera movement
    [SerializeField]
    private ProCamera2D proCamera2D;
    [SerializeField]
    private ProCamera2DCinematics Cinematics;
    [SerializeField]
    private GameObject cameraTransform;
    [SerializeField]
    private bool isPlayerMove;
    private bool isMove;
    [SerializeField]
    private CameraFollow cameraFollow;

    [SerializeField]
    private GameObject rocketButton;
    [SerializeField]
    private GameObject rocketObj;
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
    [SerializeField]
    private GameObject[] aimGroup;
    /// <summary>
    /// Decreased by frame time in Update. After each shot RocketFire sets it to 0.12, so at most
    /// about eight rockets are fired per second.
    /// </summary>
    private float rocketFireWait;
    [SerializeField]
    private GameObject trapGroup;
    //Stage Clear
    private bool isLeftMove;
    public StageClearTextScript[] stageClearText;
    [SerializeField]
    private FadeInOutScript fade;
    private bool clearLock;
    private bool clearLock2;
    private bool clearLock3;
    [SerializeField]
    private Image image;

    [SerializeField]
    private AudioSource launchSound;
    [SerializeField]
    private GameObject eyestar;

    [SerializeField]
    private TalkBoxGroupScript talkBoxGroup;
    public bool isTalkBoxShow;
    public bool isGetAmmoBox;
    private bool isGetBounce;
    private bool isAmmoTalkShow;

    [SerializeField]
    private AudioSource[] rocketEffect;
    [SerializeField]
    private Animator[] rocketAnim;

    [SerializeField]
    private Canvas uiGroup;
    [SerializeField]
    private bool isUIHide;
    [SerializeField]
    private bool isCameraLeftMove;

    // Use this for initialization
    void Start()
    {
        //Rocket first launcher init
        for (int i = 0; i < 20; i++)
        {
            // Twenty pooled rockets are parked at (-20, 100) under rocketGroup. RocketFire also
            // reads slots 20 and 21, which Start does not fill here, so those come from the
            // inspector.
            rocket[i] = Instantiate(rocketObj, new Vector3(-20f, 100f, 0f), Quaternion.identity);
            rocket[i].transform.parent = rocketGroup.transform;
        }

        audioSourceBGM = GameObject.Find("BGM").GetComponent<AudioSource>();
    }

    //Rocket first

    public void RocketFire()
    {
        if (rocketFireWait < 0)
        {
            if (isFire)
            {
                // The int overload of Random.Range gives an offset of -3 to 2. With cameraObj at x
                // 50, the rocket is set at x 57 to 62 and height 10.
                rocket[rocketGroupNumber].GetComponent<RocketSmasherScript>().SetRocket(new Vector3(cameraObj.transform.position.x + 10f + UnityEngine.Random.Range(-3, 3), 10f, 0f));

                rocketGroupNumber++;

                // On the tenth shot of each cycle, the rocket in slot 21 is stopped and moved to
                // aimGroup[3]'s x at height 10.2, and the launch sound plays.
                if(rocketGroupNumber == 10)
                {
                    rocket[21].GetComponent<Rigidbody2D>().velocity = new Vector2(0f, 0f);
                    rocket[21].transform.position = new Vector3(aimGroup[3].transform.position.x, 10.2f, 0f);
                    launchSound.Play();
                }                

                // On wrap, the slot at the current counter value (20) is stopped and placed the
                // same way before the counter returns to 0. Slots 0 to 19 stay round-robin.
                if (rocketGroupNumber >= 20)
                {
                    rocket[rocketGroupNumber].GetComponent<Rigidbody2D>().velocity = new Vector2(0f, 0f);
                    rocket[rocketGroupNumber].transform.position = new Vector3(aimGroup[3].transform.position.x, 10.2f, 0f);
                    launchSound.Play();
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

    void ExtinguishImageControl()
    {
        // Adds 0.8 per second while below 1, so an empty image fills in about 1.25 seconds and
        // then stays unchanged.
        if (image.fillAmount < 1f)
        {
            image.fillAmount += 0.8f * Time.deltaTime;
        }
    }

    void CinematicsPause()
    {
        Cinematics.Pause();
    }

    // Update is called once per frame
    void Update()
    {
        rocketFireWait -= 1 * Time.deltaTime;

        RocketFire();
        // Both helpers run on every frame, whatever phase the stage is in.
        ExtinguishImageControl();

        // While Nell is left of 287.8976 and no dialogue is shown, she is pushed right at speed 6,
        // trapGroup is deactivated and the canvas is hidden. CinematicsPause is queued on every
        // such frame.
        if (isPlayerMove && playerRigidbody2D.transform.position.x < 287.8976f && talkBoxGroup.isShow == false)
        {
            Cinematics.Play();
            Invoke("CinematicsPause", 1f);
            playerRigidbody2D.velocity = new Vector2(6f, playerRigidbody2D.velocity.y);
            trapGroup.active = false;
            isUIHide = true;
            uiGroup.enabled = false;
        }

        // The ammo-box dialogue fires anywhere left of 284, about 3.9 units before the walk limit.
        // isAmmoTalkShow limits it to a single showing.
        if (isPlayerMove && playerRigidbody2D.transform.position.x < 284f && isGetAmmoBox && !isAmmoTalkShow)
        {
            talkBoxGroup.isShow = true;
            isAmmoTalkShow = true;
            talkBoxGroup.StartTalk("1-2-1");
        }

        // The arrival point 287.8785 is slightly below the walk limit 287.8976. On a frame inside
        // that gap, the walk block first sets speed 6 and this block then sets it to 0. Setting
        // talkBoxGroup.isShow here ends the walk block from the next frame, and isTalkBoxShow
        // keeps this block to one run.
        if (playerRigidbody2D.transform.position.x >= 287.8785f && !isTalkBoxShow)
        {
            talkBoxGroup.isShow = true;
            isTalkBoxShow = true;
            talkBoxGroup.StartTalk("1-2-6");
            playerRigidbody2D.velocity = new Vector2(0f, playerRigidbody2D.velocity.y);
            rocketAnim[0].Play("RocketLauncher1_2");
            rocketAnim[1].Play("RocketLauncher2_2");
            rocketEffect[0].Play();
        }

        // Runs after the 1-2-6 dialogue closes. The inner setup happens once through isGetBounce.
        // The pan at 20 units per second, the ProCamera2D target swap and the zero smoothing
        // repeat each frame until the target reaches 257.7407.
        if (playerRigidbody2D.transform.position.x >= 287.8785f && cameraTransform.transform.position.x > 257.7407f && isTalkBoxShow && !talkBoxGroup.isShow)
        {
            if (isGetBounce == false)
            {
                Cinematics.Stop();
                isUIHide = false;
                uiGroup.enabled = true;
                audioSourceBGM2.Play();
                isGetBounce = true;
                mouseGroup[0].active = false;
                mouseGroup[1].active = true;
                rocketEffect[0].Stop();
                rocketEffect[1].Play();
            }
            cameraTransform.transform.position = new Vector3(cameraTransform.transform.position.x - 20f * Time.deltaTime, cameraTransform.transform.position.y, -10f);
            Cinematics.enabled = false;
            proCamera2D.RemoveAllCameraTargets(0f);
            proCamera2D.AddCameraTarget(cameraTransform.transform, 1f, 1f, 0f);
            proCamera2D.HorizontalFollowSmoothness = 0f;
            isCameraLeftMove = true;
        }

        // Below 257.7407 the pan slows to 8 units per second, about 32 seconds to reach 0. The
        // rocket button stays visible for that stretch.
        if (cameraTransform.transform.position.x > 0 && cameraTransform.transform.position.x <= 257.7407f && isCameraLeftMove)
        {
            rocketButton.active = true;
            cameraTransform.transform.position = new Vector3(cameraTransform.transform.position.x - 8f * Time.deltaTime, cameraTransform.transform.position.y, -10f);
        }

        // Runs once thanks to clearLock2 and clearLock3. Clear text, fade and scene load follow at
        // 2, 4 and 6 seconds.
        if (cameraTransform.transform.position.x <= 0 && isCameraLeftMove == true && !clearLock2 && !clearLock3)
        {
            clearLock3 = true;
            isFire = false;

            rocketButton.active = false;

            clearLock = true;
            clearLock2 = true;

            Invoke("TextShow", 2f);
            
            PlayerPrefs.SetInt("StageClear1-2", 1);

            Invoke("FadeIn1", 4f);
            Invoke("ReturnMainMenu", 6f);

            // Every aim marker is deactivated so none remain on screen during the clear text and
            // the fade.
            for (int i = 0; i < aimGroup.Length; i++)
            {
                aimGroup[i].active = false;
            }

            isCameraLeftMove = false;
        }

        if (clearLock)
        {
            // Fades the AudioSource volume at rate 1.5, about e^-1.5t. That is near 5 percent
            // after 2 seconds and roughly 0.01 percent by the 6 s load.
            audioSourceBGM2.volume = audioSourceBGM2.volume - audioSourceBGM2.volume * Time.deltaTime * 1.5f;
        }
    }

    void TextShow()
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

    void OnTriggerEnter2D(Collider2D collision)
    {
        // Only an object named exactly "Nell" triggers the sequence. The collider is then disabled
        // so it cannot trigger again.
        if (collision.name == "Nell")
        {
            isClear = true;
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            //StageClear
            PlayerPrefs.SetInt("BGM_Loop", 0);
            GameObject clearSoundObj = Instantiate(clearSound, new Vector3(0, 0, 0), Quaternion.identity);
            nell_Script.isStageClear = true;
            // Pose at 2.5 s, then at 4 s PlayerMove sets isPlayerMove, which starts the walk in
            // Update.
            Invoke("PlayerPose", 2.5f);
            Invoke("PlayerMove", 4f);
            // Releasing both move buttons and zeroing horizontal speed stops input motion. Hiding
            // hurtArea keeps the sequence free of damage checks on Nell.
            nell_Script.LeftMoveButtonUp();
            nell_Script.RightMoveButtonUp();
            playerRigidbody2D.velocity = new Vector2(0f, playerRigidbody2D.velocity.y);
            nell_Script.hurtArea.gameObject.active = false;

        }
    }
}
