/*
 * Runs a 2D platformer character each frame. It reads keyboard and gamepad input, turns it into
 * Rigidbody2D velocity, and tracks ground contact with three short downward raycasts. Every
 * animation state is played on the base Animator and on each paper-doll layer Animator together,
 * so the outfit stays in step with the body. Awake restores the outfit indices from PlayerPrefs
 * and locks moving and jumping for half a second. Update then re-resolves the outfit layers and
 * runs input, movement, ground checks, animation selection and attack, hurt and death bookkeeping
 * in a fixed order. The public item and attack methods, called from elsewhere, only set shared
 * flags such as isThrow, isShoot and isCanCtrlMove, and later Updates read and clear them.
 */
using UnityEngine;
using XInputDotNetPure;

/// <summary>
/// Expects a Rigidbody2D on the same GameObject, fetched in Awake. Most methods dereference the
/// inspector references (lifeCheck, panAttackAnim, every layer Animator) directly, so those fields
/// must be assigned before the first Update.
/// </summary>
public class Nell_Script : MonoBehaviour
{
    /// <summary>
    /// Set to true on every grounded Update and read only by JumpForce, together with jumpCount.
    /// </summary>
    private bool jumpAble;
    private Rigidbody2D rb;
    /// <summary>
    /// Base character Animator. Its layer-0 state is sampled into stateInfo each Update, and its
    /// transform is shifted on z for the hurt flash.
    /// </summary>
    public Animator anim;
    /// <summary>
    /// Cached once per Update after the appearance refresh. Public methods such as ThunderredFire,
    /// PanAttack and LaserAttack read whatever was cached by the most recent Update.
    /// </summary>
    private AnimatorStateInfo stateInfo;
    public bool isMove;
    private bool isDuck;
    public bool isPose;
    public bool isThrow;
    public bool isShoot;
    private bool isRemoteControlMode;
    /// <summary>
    /// Enabled only while the body moves upward (y velocity above 0), by AnimationFloatCubeSys.
    /// </summary>
    public GameObject cubeBroker;
    /// <summary>
    /// Index 1 is active on the ground. Index 0 is switched on in the air once y velocity drops
    /// below 0.5, see AnimationDuckSys.
    /// </summary>
    public GameObject[] attackZone;
    public GameObject missSound;
    /// <summary>
    /// True while leftward movement is applied. PlayerCtrlMoveSys rewrites it at the start of every
    /// unlocked Update from readyResetButtonLeft, so input has to set it again each frame for it to
    /// stay true.
    /// </summary>
    public bool isLeftButtonPush;
    /// <summary>
    /// Countdown that keeps isLeftButtonPush true while positive. It drains at 2.5 per second, so
    /// 0.2 lasts about 0.08 s.
    /// </summary>
    private float readyResetButtonLeft;
    public bool isRightButtonPush;
    private float readyResetButtonRight;
    /// <summary>
    /// Upward y velocity assigned by TheJump, in world units per second.
    /// </summary>
    public float jumpHight = 2f;
    /// <summary>
    /// Threshold compared against y velocity in JumpForce. Only velocities below it are damped.
    /// </summary>
    public float jumpForce = 10f;
    /// <summary>
    /// Multiplies the top horizontal speed of 6 that LeftMove and RightMove clamp to.
    /// </summary>
    public float moveSpeedForce = 1f;
    /// <summary>
    /// This script's own alive flag. IsLifeCheckErrorSys flips it to false once lifeCheck reports
    /// death, and from then on Update skips all input and state handling.
    /// </summary>
    public bool isLife = true;
    /// <summary>
    /// Cleared by the attack and shoot entry points and set back to true by IsCanBeHit once neither
    /// isThrow nor isShoot is set. Movement and ducking require it.
    /// </summary>
    public bool isCanCtrlMove = true;
    /// <summary>
    /// TheJump requires exactly 1. CancelJump increments it on key release, and grounded Updates
    /// reset it to 1 later in the same frame.
    /// </summary>
    [SerializeField] private int jumpCount = 1;
    /// <summary>
    /// Counts down by elapsed seconds while all ground rays miss. It is reset to 0.041 when any ray
    /// hits and zeroed when a jump or dash starts.
    /// </summary>
    [SerializeField] private float graceTimer = 0.1f;
    /// <summary>
    /// Movement lock separate from isCanCtrlMove. While it is false, PlayerCtrlMoveSys and the
    /// ButtonUp methods leave the push flags and timers untouched.
    /// </summary>
    public bool isCanCtrlMoveSys = true;
    /// <summary>
    /// Jump lock checked by Jump and CancelJump. It is cleared for 0.5 s in Awake and kept false
    /// every frame while isFat is set.
    /// </summary>
    public bool isCanCtrlJumpSys = true;
    /// <summary>
    /// Written by groundCheck and forced to false by jumps, dashes and the float-cube trigger.
    /// Until the next ray check, the rest of the frame treats the character as airborne.
    /// </summary>
    public bool isOnGround;
    public LayerMask groundLayer;
    public GameObject jumpSound;
    public AudioSource itemGetSound;
    public AudioSource waveSound;
    /// <summary>
    /// External component polled each frame: its isHurt starts the hurt sequence and its isLife
    /// going false starts death handling.
    /// </summary>
    public IsLifeCheck lifeCheck;
    public BoxCollider2D boxCollider2D;
    public CircleCollider2D circleCollider2D;
    public BoxCollider2D boxCollider2D2;
    public BoxCollider2D cubeBroken;
    /// <summary>
    /// Hit box that IsContinueAttack resizes for ducking and IsLifeCheckErrorSys disables on death.
    /// </summary>
    public BoxCollider2D hurtArea;
    /// <summary>
    /// While true, CancelFatAnim swaps in fatAnim and re-applies the control lock on every Update.
    /// Nothing in this class clears it.
    /// </summary>
    public bool isFat;
    public GameObject fatAnim;
    public bool isHurt;
    /// <summary>
    /// Cycles from 0.1 down to 0 while isHurt is set. The lower half of each cycle hides the sprite
    /// by moving it on z.
    /// </summary>
    public float hurtFlashTime = 0;
    public AudioSource hurtAudioEffect;
    /// <summary>
    /// Blocks movement, jump and duck input. It also stops CancelMoveCtrlSys from zeroing
    /// horizontal velocity.
    /// </summary>
    public bool isStageClear;
    [SerializeField] private FadeInOutScript fadeInOutScript;
    [SerializeField] private AudioSource bgmSound;
    [SerializeField] private GameOverTextScript gameOverTextScript;
    public GameObject faceImage;
    //item
    public bool isGetApple;
    public bool isGetCheese;
    public bool isGetPan;
    public bool isGetUno;
    /// <summary>
    /// Item UI buttons hidden once their item is used. Index 0 goes with FreezeShot, 1 with
    /// CheeseBall, and 3 is hidden by both GetUno and GearWheel1_6.
    /// </summary>
    public GameObject[] itemButton;
    //承發射ofitem
    public GameObject[] itemGameObjects;
    /// <summary>
    /// Separate pan overlay with "PanAttack" and "PanNormal" states. PanAttack shows it, and
    /// IsCanBeHit hides and resets it.
    /// </summary>
    [SerializeField] private GameObject panAttackAnim;
    /// <summary>
    /// Pan hit area, enabled once the Attack state passes 24 percent of its length while isThrow is
    /// set.
    /// </summary>
    [SerializeField] private GameObject panAttackArea;
    /// <summary>
    /// Enabled by the fat state and disabled on death. The disable sits in a try block, so an
    /// unassigned reference is tolerated there.
    /// </summary>
    [SerializeField] private GameObject groundBroken;
    //1.3系統
    public bool isDash1_3;
    public GameObject dashEffectObject;
    /// <summary>
    /// Added to horizontal velocity on every Update by PassiveMove1_3System, with
    /// passiveLeftMoveSpeed subtracted. PlayerMoveBooleanStateCheck also raises its moving
    /// threshold by these amounts.
    /// </summary>
    public float passiveLeftMoveSpeed;
    public float passiveRightMoveSpeed;
    //Lero Doge跳系統
    public bool isDogeChargingDone = true;
    /// <summary>
    /// When true, LeftMove and RightMove skip the 2.5 speed floor and the gradual acceleration and
    /// go straight to the clamped top speed.
    /// </summary>
    [SerializeField] private bool isInRoom;
    //異裝
    [SerializeField]
    private PaperDollScript paperDollScript;
    [SerializeField]
    private bool isUsePaperDoll;
    //人體
    public SpriteRenderer originalNell;
    /// <summary>
    /// Body layer shown under the clothes when an outfit is worn. Every animation state is played
    /// on it alongside anim.
    /// </summary>
    public Animator nellNude;
    //衣服
    public Animator nellClotherAnimator;
    /// <summary>
    /// Group indexes a slot array in paperDollScript, and number indexes paperDoll inside that
    /// group's PaperObjectScript. A group of -1 means the slot is empty; the same scheme holds for
    /// every slot below.
    /// </summary>
    public int nellClotherGroup = -1;
    public int nellClotherNumber = -1;
    //臉型
    public Animator nellFaceAnimator;
    [SerializeField]
    private int nellFaceGroup = -1;
    [SerializeField]
    private int nellFaceNumber = -1;
    //帽子
    public Animator nellHatAnimator;
    [SerializeField]
    private int nellHatGroup = -1;
    [SerializeField]
    private int nellHatNumber = -1;
    //掛飾
    public Animator nellPendantsAnimator;
    [SerializeField]
    private int nellPendantsGroup = -1;
    [SerializeField]
    private int nellPendantsNumber = -1;
    //臉部飾品
    public Animator nellFaceOrnamentAnimator;
    [SerializeField]
    private int nellFaceOrnamentGroup = -1;
    [SerializeField]
    private int nellFaceOrnamentNumber = -1;
    //披風
    public Animator nellCapeAnimator;
    [SerializeField]
    private int nellCapeGroup = -1;
    [SerializeField]
    private int nellCapeNumber = -1;

    /// <summary>
    /// Second cape layer, taken from capeGroupAhead with the same group and number as the cape. The
    /// two arrays therefore have to line up index for index.
    /// </summary>
    public Animator nellCapeAhadAnimator;

    //褲子
    public Animator nellTrousersAnimator;
    [SerializeField]
    private int nellTrousersGroup = -1;
    [SerializeField]
    private int nellTrousersNumber = -1;
    //鞋子
    public Animator nellShoesAnimator;
    [SerializeField]
    private int nellShoesGroup = -1;
    [SerializeField]
    private int nellShoesNumber = -1;

    //尾巴
    [SerializeField]
    private int nellTailGroup = -1;
    [SerializeField]
    private int nellTailNumber = -1;
    public Animator nellTailAnimator;
    /// <summary>
    /// 1 normally and 2 during a character-1 dash. It multiplies the clamped top speed in LeftMove
    /// and RightMove.
    /// </summary>
    public float nellSpeedUpForce = 1;
    //是否啟用「角色快速衝刺效果」？按下空白鍵啟用該效果
    public bool isCanCtrlDashSys;
    public AudioSource dashEffectSound;
    /// <summary>
    /// Shown by the character-1 and character-2 dashes. It is hidden again by CancelMoveSpeedUp for
    /// character 1, on landing for character 2, and on death.
    /// </summary>
    public GameObject dashWaveEffect;
    public LaserObjectGroup laserGroup;
    /// <summary>
    /// Spawn point for LaserAttack projectiles.
    /// </summary>
    public GameObject laserMuzzle;
    public bool isAnimatorAutoMode = true;
    /// <summary>
    /// Selects which Space-key dash runs: 1 inside LeftMove and RightMove, 2 in LeroDash, 3 in
    /// LeroDogeDash.
    /// </summary>
    public int characterNumber; //1 = Nell,2 = Lero,3 = LeroDoge
    /// <summary>
    /// True from a character-3 dash until landing. While set, CancelMoveCtrlSys and the duck
    /// handling do not zero horizontal velocity, so the dash impulse carries the body.
    /// </summary>
    public bool isDoge;
    /// <summary>
    /// While true, releasing the jump key does not call CancelJump.
    /// </summary>
    public bool isAnimatorScriptPlaying; //運行一般動畫
    void Awake()
    {
        rb = GetComponent<Rigidbody2D>();
        // Runs before the input locks below, so the outfit indices are ready when the first Update
        // builds the appearance.
        InitializationSaveFile();//從存取檔案中恢復狀態
        //將移動與跳躍暫時禁止，0.5秒後恢復
        if (isCanCtrlMoveSys == true)
        {
            // The lock is released by Invoke using the method name as a string, so
            // RecoverMoveInitialization must keep its name. If the flag starts out false, no
            // release is scheduled and it stays false.
            isCanCtrlMoveSys = false;
            Invoke("RecoverMoveInitialization", 0.5f);
        }
        if (isCanCtrlJumpSys == true)
        {
            // Same half-second lock for jumping, released through RecoverJumpInitialization by
            // name.
            isCanCtrlJumpSys = false;
            Invoke("RecoverJumpInitialization", 0.5f);
        }
    }
    void RecoverMoveInitialization()
    {
        isCanCtrlMoveSys = true;
    }
    void RecoverJumpInitialization()
    {
        isCanCtrlJumpSys = true;
    }
    // Start is called before the first frame update
    void Start()
    {
    }
    /// <summary>
    /// Copies saved slot indices into the fields that GetNellAppearance reads. PlayerPrefs.GetInt
    /// returns 0 for a missing key, so a fresh profile resolves every slot to group 0, item 0, not
    /// to the empty value -1.
    /// </summary>
    void InitializationSaveFile()
    {//藉從Nell角色打扮存取檔案，初始化角色外觀
		//衣服
        nellClotherGroup = PlayerPrefs.GetInt("nellClotherGroup");
        nellClotherNumber = PlayerPrefs.GetInt("nellClotherNumber");
        //臉型
        nellFaceGroup = PlayerPrefs.GetInt("nellFaceGroup");
        nellFaceNumber = PlayerPrefs.GetInt("nellFaceNumber");
        //帽子
        nellHatGroup = PlayerPrefs.GetInt("nellHatGroup");
        nellHatNumber = PlayerPrefs.GetInt("nellHatNumber");
        //掛飾
        nellPendantsGroup = PlayerPrefs.GetInt("nellPendantsGroup");
        nellPendantsNumber = PlayerPrefs.GetInt("nellPendantsNumber");
        //臉部飾品
        nellFaceOrnamentGroup = PlayerPrefs.GetInt("nellFaceOrnamentGroup");
        nellFaceOrnamentNumber = PlayerPrefs.GetInt("nellFaceOrnamentNumber");
        //披風
        nellCapeGroup = PlayerPrefs.GetInt("nellCapeGroup");
        nellCapeNumber = PlayerPrefs.GetInt("nellCapeNumber");
        //褲子
        nellTrousersGroup = PlayerPrefs.GetInt("nellTrousersGroup");
        nellTrousersNumber = PlayerPrefs.GetInt("nellTrousersNumber");
        //鞋子
        nellShoesGroup = PlayerPrefs.GetInt("nellShoesGroup");
        nellShoesNumber = PlayerPrefs.GetInt("nellShoesNumber");
        //尾巴
        nellTailGroup = PlayerPrefs.GetInt("nellTailGroup");
        nellTailNumber = PlayerPrefs.GetInt("nellTailNumber");
        //如果是最後的Boss關卡使用DLC5的時裝
        if(Application.loadedLevel == 6)
        {
            //衣服
            nellClotherGroup = 0;
            nellClotherNumber = 0;
            //臉型
            nellFaceGroup = 0;
            nellFaceNumber = 0;
            //帽子
            nellHatGroup = -1;
            nellHatNumber = -1 ;
            //掛飾
            nellPendantsGroup = -1;
            nellPendantsNumber = -1;
            //臉部飾品
            nellFaceOrnamentGroup = -1;
            nellFaceOrnamentNumber = -1;
            //披風
            nellCapeGroup = -1;
            nellCapeNumber = -1;
            //褲子
            nellTrousersGroup = -1;
            nellTrousersNumber = -1;
            //鞋子
            nellShoesGroup = -1;
            nellShoesNumber = -1;
            //尾巴
            nellTailGroup = 0;
            nellTailNumber = 0;
        }
    }
    /// <summary>
    /// Called on every Update. For each slot, an empty index (-1) hides the object the field
    /// currently points at and then re-points the field to entry [0][0], so later Play calls still
    /// have a target. A chosen index points the field at that entry and activates it.
    /// </summary>
    void GetNellAppearance()
    {
        //如果異裝運作
        if (isUsePaperDoll == true)
        {
            //有穿上衣服
            if (nellClotherGroup != -1)
            {
                // Wearing clothes swaps the single sprite for the layered nude body plus the
                // chosen clothes Animator.
                originalNell.enabled = false;
                nellNude.gameObject.active = true;
                nellClotherAnimator = paperDollScript.clothesGroup[nellClotherGroup].GetComponent<PaperObjectScript>().paperDoll[nellClotherNumber].GetComponent<Animator>();
                nellClotherAnimator.gameObject.active = true;
            }
            else if (nellClotherGroup == -1)
            {//沒有穿上衣服
                // Any exception in these four steps is swallowed. The steps after the failing one
                // are skipped, but the remaining slots are still processed.
                try
                {
                    originalNell.enabled = true;
                    nellNude.gameObject.active = false;
                    nellClotherAnimator.gameObject.active = false;
                    nellClotherAnimator = paperDollScript.clothesGroup[0].GetComponent<PaperObjectScript>().paperDoll[0].GetComponent<Animator>();
                }
                catch
                {
                }
            }
            //沒有臉型
            if (nellFaceGroup == -1)
            {
                // Hides the previously referenced face before re-pointing the field, so the entry
                // that was actually shown is the one turned off.
                nellFaceAnimator.gameObject.active = false;
                nellFaceAnimator = paperDollScript.faceShapeGroup[0].GetComponent<PaperObjectScript>().paperDoll[0].GetComponent<Animator>();
            }
            if (nellFaceGroup != -1)
            {//有穿上臉型
                nellFaceAnimator = paperDollScript.faceShapeGroup[nellFaceGroup].GetComponent<PaperObjectScript>().paperDoll[nellFaceNumber].GetComponent<Animator>();
                nellFaceAnimator.gameObject.active = true;
            }
            //沒有帽子
            if (nellHatGroup == -1)
            {
                nellHatAnimator.gameObject.active = false;
                nellHatAnimator = paperDollScript.hatGroup[0].GetComponent<PaperObjectScript>().paperDoll[0].GetComponent<Animator>();
            }
            if (nellHatGroup != -1)
            {//有穿上帽子
                nellHatAnimator = paperDollScript.hatGroup[nellHatGroup].GetComponent<PaperObjectScript>().paperDoll[nellHatNumber].GetComponent<Animator>();
                nellHatAnimator.gameObject.active = true;
            }
            //沒有掛飾
            if (nellPendantsGroup == -1)
            {
                nellPendantsAnimator.gameObject.active = false;
                nellPendantsAnimator = paperDollScript.pendantsGroup[0].GetComponent<PaperObjectScript>().paperDoll[0].GetComponent<Animator>();
            }
            if (nellPendantsGroup != -1)
            {//有穿上掛飾
                nellPendantsAnimator = paperDollScript.pendantsGroup[nellPendantsGroup].GetComponent<PaperObjectScript>().paperDoll[nellPendantsNumber].GetComponent<Animator>();
                nellPendantsAnimator.gameObject.active = true;
            }
            //沒有臉部飾品
            if (nellFaceOrnamentGroup == -1)
            {
                nellFaceOrnamentAnimator.gameObject.active = false;
                nellFaceOrnamentAnimator = paperDollScript.faceOrnamentGroup[0].GetComponent<PaperObjectScript>().paperDoll[0].GetComponent<Animator>();
            }
            if (nellFaceOrnamentGroup != -1)
            {//有穿上臉部飾品
                nellFaceOrnamentAnimator = paperDollScript.faceOrnamentGroup[nellFaceOrnamentGroup].GetComponent<PaperObjectScript>().paperDoll[nellFaceOrnamentNumber].GetComponent<Animator>();
                nellFaceOrnamentAnimator.gameObject.active = true;
            }
            //沒有穿上披風
            if (nellCapeGroup == -1)
            {
                nellCapeAnimator.gameObject.active = false;
                nellCapeAnimator = paperDollScript.capeGroup[0].GetComponent<PaperObjectScript>().paperDoll[0].GetComponent<Animator>();

                // Both cape layers are hidden and reset together, so the front and back pieces
                // never drift apart.
                nellCapeAhadAnimator.gameObject.active = false;
                nellCapeAhadAnimator = paperDollScript.capeGroupAhead[0].GetComponent<PaperObjectScript>().paperDoll[0].GetComponent<Animator>();
            }
            if (nellCapeGroup != -1)
            {//有穿上披風
                nellCapeAnimator = paperDollScript.capeGroup[nellCapeGroup].GetComponent<PaperObjectScript>().paperDoll[nellCapeNumber].GetComponent<Animator>();
                nellCapeAnimator.gameObject.active = true;

                // Uses the cape's group and number against capeGroupAhead. An index valid for
                // capeGroup but out of range for capeGroupAhead throws here.
                nellCapeAhadAnimator = paperDollScript.capeGroupAhead[nellCapeGroup].GetComponent<PaperObjectScript>().paperDoll[nellCapeNumber].GetComponent<Animator>();
                nellCapeAhadAnimator.gameObject.active = true;
            }
            //沒有穿上褲子
            if (nellTrousersGroup == -1)
            {
                nellTrousersAnimator.gameObject.active = false;
                nellTrousersAnimator = paperDollScript.trousersGroup[0].GetComponent<PaperObjectScript>().paperDoll[0].GetComponent<Animator>();
            }
            if (nellTrousersGroup != -1)
            {//有穿上褲子
                nellTrousersAnimator = paperDollScript.trousersGroup[nellTrousersGroup].GetComponent<PaperObjectScript>().paperDoll[nellTrousersNumber].GetComponent<Animator>();
                nellTrousersAnimator.gameObject.active = true;
            }
            //沒有穿上鞋子
            if (nellShoesGroup == -1)
            {
                nellShoesAnimator.gameObject.active = false;
                nellShoesAnimator = paperDollScript.shoesGroup[0].GetComponent<PaperObjectScript>().paperDoll[0].GetComponent<Animator>();
            }
            if (nellShoesGroup != -1)
            {//有穿上鞋子
                nellShoesAnimator = paperDollScript.shoesGroup[nellShoesGroup].GetComponent<PaperObjectScript>().paperDoll[nellShoesNumber].GetComponent<Animator>();
                nellShoesAnimator.gameObject.active = true;
            }

            //沒有穿上尾巴
            if (nellTailGroup == -1)
            {
                nellTailAnimator.gameObject.active = false;
                nellTailAnimator = paperDollScript.tailGroup[0].GetComponent<PaperObjectScript>().paperDoll[0].GetComponent<Animator>();
            }
            if (nellTailGroup != -1)
            {//有穿上尾巴
                nellTailAnimator = paperDollScript.tailGroup[nellTailGroup].GetComponent<PaperObjectScript>().paperDoll[nellTailNumber].GetComponent<Animator>();
                nellTailAnimator.gameObject.active = true;
            }
        }
        else
        {//如果異裝裝系統時停用
            // Only the sprite, the nude body, the clothes and the face are switched here. The
            // other layers keep whatever active state they had.
            originalNell.enabled = true;
            nellNude.gameObject.active = false;
            nellClotherAnimator.gameObject.active = false;
            nellFaceAnimator.gameObject.active = false;

        }
    }
    // Update is called once per frame
    void Update()
    {
        // Runs first so that the fat-state lock applies before any input is read this frame.
        CancelFatAnim();
        PlayerCtrlHurtSys();
        // Clears the push flags for this frame. The input checks below set them again while a
        // direction is held, which is how a released key stops movement without an explicit key-up
        // event.
        PlayerCtrlMoveSys();
        //跳躍力下降
        JumpGravitySys();
        int getActiveLevel = Application.loadedLevel;
        switch (getActiveLevel)
        {
            default:
                // The switch has only a default case, so the appearance is rebuilt on every frame
                // at every level.
                GetNellAppearance();
                break;
        }
        // Sampled after the appearance refresh. All state checks later in this frame, and any
        // public calls before the next Update, read this snapshot.
        stateInfo = anim.GetCurrentAnimatorStateInfo(0);
        // After death this whole block stops running, so the death transition in
        // IsLifeCheckErrorSys executes once.
        if (isLife == true)
        {
            //移動左
            if (Input.GetKey(KeyCode.LeftArrow) ||
                Input.GetKey(KeyCode.A) ||
                Input.GetAxis("X axis") == -1 ||
                Input.GetAxis("Xbox + X") < 0)
            {
                // "X axis" must read exactly -1 (full deflection), whereas any negative "Xbox + X"
                // counts.
                if (isStageClear == false)
                {
                    LeftMoveButtonDown();
                }
            }
            //移動左
            if (!Input.GetKey(KeyCode.LeftArrow) &&
                !Input.GetKey(KeyCode.A) &&
                Input.GetAxis("X axis") == 0 &&
                Input.GetAxis("Xbox + X") == 0 &&
                isCanCtrlMoveSys)
            {
                // Runs only when no left key is held and both axes read exactly 0. Holding the
                // right stick therefore also keeps this from running.
                LeftMoveButtonUp();
            }
            //移動右
            if (Input.GetKey(KeyCode.RightArrow) ||
                Input.GetKey(KeyCode.D) ||
                Input.GetAxis("X axis") == 1 ||
                Input.GetAxis("Xbox + X") > 0)
            {
                if (isStageClear == false)
                {
                    RightMoveButtonDown();
                }
            }
            //移動右
            if (!Input.GetKey(KeyCode.RightArrow) && !Input.GetKey(KeyCode.D) && Input.GetAxis("X axis") == 0 && Input.GetAxis("Xbox + X") == 0 && isCanCtrlMoveSys)
            {
                RightMoveButtonUp();
            }
            //跳躍
            if (Input.GetKeyDown(KeyCode.K) || Input.GetKeyDown(KeyCode.Z) || Input.GetKeyDown(KeyCode.JoystickButton0))
            {
                // Jump uses GetKeyDown, so it fires once per press. Holding the key does not
                // repeat the jump.
                if (isStageClear == false)
                {
                    Jump();
                }
            }
            //取消跳躍
            if (Input.GetKeyUp(KeyCode.K) || Input.GetKeyUp(KeyCode.Z) || Input.GetKeyUp(KeyCode.JoystickButton0))
            {

                // Skipped while time is paused (timeScale 0), so a release during pause does not
                // cut the jump short.
                if (Time.timeScale != 0 && isAnimatorScriptPlaying == false)
                {
                    CancelJump();
                }
            }

            //蹲下
            if (Input.GetKey(KeyCode.S) ||
                Input.GetKey(KeyCode.DownArrow) ||
                Input.GetAxis("Y axis") == 1 ||
                Input.GetAxis("Xbox + Y") < 0)
            {
                if (isStageClear == false)
                {
                    // Called every frame the down input is held, which replays the Duck state on
                    // all layers each frame while grounded.
                    Duck();
                }
            }
            //取消蹲下
            if (!Input.GetKey(KeyCode.S) &&
                !Input.GetKey(KeyCode.DownArrow) &&
                Input.GetAxis("Y axis") == 0 &&
                Input.GetAxis("Xbox + Y") >= 0 ||
                    isOnGround == false)
            {
                // && binds tighter than ||, so this runs when all down inputs are released or
                // whenever the character is airborne, whatever is held.
                CancelDuck();
            }
            //攻擊
            if (Input.GetKeyDown(KeyCode.J) || Input.GetKeyDown(KeyCode.X) || Input.GetKey(KeyCode.JoystickButton2))
            {
                if (isStageClear == false)
                {
                }
            }
            // RightMove runs before LeftMove, so with both held LeftMove wins. For example,
            // RightMove raises x velocity to 2.5 and faces right, then LeftMove sees 2.5 > -2.5,
            // sets -2.5 and faces left.
            RightMove();
            LeftMove();
            //是否移動
            PlayerMoveBooleanStateCheck();
            //是否站立
            if (rb.velocity.y <= 0.1f ||
                stateInfo.IsName("Idle") ||
                stateInfo.IsName("Run"))
            {
                // Skipped while rising faster than 0.1 outside Idle and Run. In the first frames
                // of a jump, the 0.15-long rays may still reach the floor but cannot set
                // isOnGround back to true.
                groundCheck();
            }
            //動畫跳躍偵測
            if (isAnimatorAutoMode)
            {
                AnimatorControl();
            }
            //依是否在地上切換攻擊範圍
            AnimationDuckSys();
            //依蹲下與攻擊狀態調整受傷範圍
            IsContinueAttack();
            //恢復角色跳躍能力
            if (isOnGround)
            {
                // Restores jump eligibility after CancelJump's increment earlier in this same
                // frame, so a release on the ground leaves jumpCount at 1.
                jumpAble = true;
                jumpCount = 1;
            }
            // Zeroes x velocity when no direction is pushed. PassiveMove1_3System runs after it,
            // so passive drift is re-added afterwards: with passiveRightMoveSpeed 3 and no input,
            // x velocity ends each frame at 3.
            CancelMoveCtrlSys();
            //角色下墜附帶產生土破壞效果
            AnimationFloatCubeSys();
            //角色死亡狀態
            IsLifeCheckErrorSys();
            //是否處於Attack狀態
            IsAttackState();
            //是否能被攻擊
            IsCanBeHit();
            PassiveMove1_3System();
            //是否處於Shoot狀態
            IsShootState();
            // Both dash methods check characterNumber themselves, so at most one of them does
            // anything.
            LeroDash();
            LeroDogeDash();
        }
    }
    void GameOverScreenDelay()
    {

    }
    /// <summary>
    /// Re-applied every frame while isFat is set, so any code that unlocks control is overridden on
    /// the next Update.
    /// </summary>
    void CancelFatAnim()
    {//養成時，玩家肥胖
        if (isFat == true)
        {
            anim.gameObject.active = false;
            fatAnim.active = true;
            isCanCtrlJumpSys = false;
            isCanCtrlMoveSys = false;
            groundBroken.active = true;
            isLeftButtonPush = false;
            isRightButtonPush = false;
        }
    }
    void PlayerCtrlHurtSys()
    {//玩家受害系統
        //如果角色被物理傷害
        if (lifeCheck.isHurt == true && isHurt == false && isLife == true)
        {
            isHurt = true;
            hurtAudioEffect.Play();
            Invoke("CancelHurt", 3f);
        }
        //暈眩時，角色造型會消失一些時間
        if (isHurt == true)
        {
            // Starting from 0, the first frame goes negative and wraps to 0.1. The sprite then
            // sits at z 0 while the timer is above 0.05 and at z -800 below that, so it is hidden
            // for roughly half of each 0.1 s cycle.
            hurtFlashTime -= Time.deltaTime;
            if (hurtFlashTime <= 0)
            {
                hurtFlashTime = 0.1f;
            }
            if (hurtFlashTime <= 0.05f && hurtFlashTime > 0)
            {
                // Also forces local x to 0, where CancelHurt keeps the current x.
                anim.transform.localPosition = new Vector3(0, anim.transform.localPosition.y, -800);
            }
            if (hurtFlashTime > 0.05f)
            {
                anim.transform.localPosition = new Vector3(0, anim.transform.localPosition.y, 0);
            }
        }
    }
    /// <summary>
    /// Invoked by name 3 s after the hit. Resetting z here matters because the timer may end during
    /// the hidden half of the flash.
    /// </summary>
    void CancelHurt()
    {//暈眩時間結束後，將角色回復正常
        isHurt = false;
        lifeCheck.isHurt = false;
        anim.transform.localPosition = new Vector3(anim.transform.localPosition.x, anim.transform.localPosition.y, 0);
    }

    //1/8~1/9的被動移動力實裝
    void PassiveMove1_3System()
    {//如果被動移動力為正或負，則強制角色以特定速度移動(非按鍵與任何要素有關)      
        // Left speed is subtracted and right speed added, so equal values cancel out. This runs
        // after CancelMoveCtrlSys, so the drift survives the zeroing.
        rb.velocity = new Vector2(rb.velocity.x - passiveLeftMoveSpeed + passiveRightMoveSpeed, rb.velocity.y);
    }

    /// <summary>
    /// Does nothing while isCanCtrlMoveSys is false: the timers freeze and the push flags keep
    /// their last value until something else clears them.
    /// </summary>
    public void PlayerCtrlMoveSys()
    {
        //移動控制器
        if (isCanCtrlMoveSys == true)
        {
            //左移控制器
            readyResetButtonLeft -= 2.5f * Time.deltaTime;
            //右移控制器
            readyResetButtonRight -= 2.5f * Time.deltaTime;
            //如果readyResetButtonLeft > 0，則套用左移模式，待ResetButtonLeft <= 0時，角色將立刻停止
            if (readyResetButtonLeft > 0)
            {
                isLeftButtonPush = true;
            }
            else
            {
                isLeftButtonPush = false;
            }
            //如果readyResetButtonRight > 0，則套用右移模式，待ResetButtonLeft <= 0時，角色將立刻停止
            if (readyResetButtonRight > 0)
            {
                isRightButtonPush = true;
            }
            else
            {
                isRightButtonPush = false;
            }
        }
    }
    /// <summary>
    /// Starts a shot only on the ground, while alive and unlocked, and not already in the Shoot
    /// state. IsShootState clears isShoot when the Shoot state has played once, and IsCanBeHit then
    /// restores movement.
    /// </summary>
    public void ThunderredFire()
    {
        if (isOnGround == true && isLife == true && isCanCtrlMoveSys == true && stateInfo.IsName("Shoot") == false)
        {
            isCanCtrlMove = false;
            LeftMoveButtonUp();
            RightMoveButtonUp();
            isShoot = true;
        }
    }
    public void FreezeShot()
    {
        // The throw pose is requested only when standing still on the ground and not ducking, but
        // the projectile below is spawned regardless.
        if (isMove == false && isOnGround == true && isDuck == false)
        {
            isThrow = true;
        }
        GameObject ice = Instantiate(itemGameObjects[0], new Vector3(transform.position.x, transform.position.y - 0.5f, 0), Quaternion.identity);
        // The force is mirrored by facing: with localScale.x 1 (the left-facing pose) the force is
        // -1000 in x, and with -1 it is +1000.
        ice.GetComponent<Rigidbody2D>().AddForce(new Vector2(-1000 * transform.localScale.x, 0));
        itemButton[0].active = false;
        isGetApple = false;
    }
    public void CheeseBall()
    {
        if (isMove == false && isOnGround == true && isDuck == false)
        {
            isThrow = true;
        }
        GameObject ice = Instantiate(itemGameObjects[1], new Vector3(transform.position.x, transform.position.y - 0.5f, 0), Quaternion.identity);
        // Adds an upward component of 200, giving an arc. Horizontal direction follows
        // localScale.x as in FreezeShot.
        ice.GetComponent<Rigidbody2D>().AddForce(new Vector2(-400 * transform.localScale.x, 200));
        itemButton[1].active = false;
        isGetCheese = false;
    }
    public void GetUno()
    {
        if (isMove == false && isOnGround == true && isDuck == false)
        {
            isThrow = true;
        }
        isGetUno = false;
        // Spawned half a unit below the origin and pushed with the same arcing force as
        // CheeseBall.
        GameObject block = Instantiate(itemGameObjects[2], new Vector3(transform.position.x, transform.position.y - 0.5f, 0), Quaternion.identity);
        block.GetComponent<Rigidbody2D>().AddForce(new Vector2(-400 * transform.localScale.x, 200));
        itemButton[3].active = false;
    }
    public void PanAttack()
    {
        // Same preconditions as CtrlDoctorCoffee and LaserAttack. The pan hit area itself is
        // switched on later by IsCanBeHit, once the Attack state passes 24 percent.
        if (isOnGround == true && isLife == true && isCanCtrlMoveSys == true && stateInfo.IsName("Attack") == false)
        {
            isCanCtrlMove = false;
            LeftMoveButtonUp();
            RightMoveButtonUp();
            panAttackAnim.active = true;
            panAttackAnim.GetComponent<Animator>().Play("PanAttack");
            isThrow = true;
        }
    }
    public void GearWheel1_6()
    {
        if (isMove == false && isOnGround == true && isDuck == false)
        {
            isThrow = true;
        }
        // Spawned without any force. The character is then turned to localScale.x -1, the pose
        // RightMove uses.
        GameObject gear1_6 = Instantiate(itemGameObjects[3], new Vector3(transform.position.x, transform.position.y - 0.5f, 0), Quaternion.identity);
        transform.localScale = new Vector3(-1, 1, 1);
        itemButton[3].active = false;
        waveSound.Play();
    }
    /// <summary>
    /// Only stops movement and requests the throw pose. It spawns no object itself.
    /// </summary>
    public void CtrlDoctorCoffee()
    {
        if (isOnGround == true && isLife == true && isCanCtrlMoveSys == true && stateInfo.IsName("Attack") == false)
        {
            isCanCtrlMove = false;
            LeftMoveButtonUp();
            RightMoveButtonUp();
            isThrow = true;
        }
    }
    public void LaserAttack()
    {
        // On the ground, a shot also locks movement and plays the throw pose. The airborne branch
        // below only spawns the projectile.
        if (isOnGround == true && isLife == true && isCanCtrlMoveSys == true && stateInfo.IsName("Attack") == false)
        {
            isCanCtrlMove = false;
            LeftMoveButtonUp();
            RightMoveButtonUp();
            isThrow = true;
            GameObject laser = Instantiate(laserGroup.laserGroup[0], laserMuzzle.transform.position, Quaternion.identity) as GameObject;
            //如果這個角色朝右，那雷射粒子也從右射出
            if (transform.localScale.x > 0)
            {
                laser.GetComponent<LittleLaserScript>().isRight = true;
            }
            else
            {
                laser.GetComponent<LittleLaserScript>().isRight = false;
            }
        }
        else if(isOnGround == false && isLife == true && isCanCtrlMoveSys == true && stateInfo.IsName("Attack") == false)//角色處於空中狀態，玩家可以射雷
        {
            GameObject laser = Instantiate(laserGroup.laserGroup[0], laserMuzzle.transform.position, Quaternion.identity) as GameObject;
            //如果這個角色朝右，那雷射粒子也從右射出
            if (transform.localScale.x > 0)
            {
                laser.GetComponent<LittleLaserScript>().isRight = true;
            }
            else
            {
                laser.GetComponent<LittleLaserScript>().isRight = false;
            }
        }
    }
    /// <summary>
    /// Runs every frame. Moving, leaving the ground or ducking cancels a throw unless the pan is
    /// held.
    /// </summary>
    void IsAttackState()
    {
        //如果玩家正在移動、不在地上或蹲下
        if (isMove == true || isOnGround == false || isDuck == true)
        {
            //是否持有平底鍋
            if (isGetPan == false)
            {
                isThrow = false;
            }
        }
        //動畫播到某段時，isThrow = false
        if (stateInfo.normalizedTime > 1 && stateInfo.IsName("Attack") == true && isThrow == true)
        {
            isThrow = false;
        }
    }
    void IsShootState()
    {
        //動畫播到某段時，isShoot = false
        if (stateInfo.normalizedTime > 1 && stateInfo.IsName("Shoot") == true && isShoot == true)
        {
            isShoot = false;
        }
    }
    /// <summary>
    /// Restores movement and resets the pan overlay in two cases: when airborne with the pan, or
    /// when neither isThrow nor isShoot is set.
    /// </summary>
    void IsCanBeHit()
    {
        //持有平底鍋，在空中的狀態
        if (isGetPan == true && isOnGround == false)
        {//玩家可使用行動
            isCanCtrlMove = true;//This active is the key to player able to control.
                                 //平底鍋攻擊隱藏
            panAttackAnim.active = false;
            //平底鍋的動畫是自動回到Normal狀態
            panAttackAnim.GetComponent<Animator>().Play("PanNormal");
        }
        //是否在攻擊狀態
        if (isThrow == false && isShoot == false)
        {//玩家可使用行動
            isCanCtrlMove = true;
            //平底鍋攻擊隱藏
            panAttackAnim.active = false;
            //平底鍋的動畫是自動回到Normal狀態
            panAttackAnim.GetComponent<Animator>().Play("PanNormal");
        }
        //攻擊動畫播到一定程度時，啟用平底鍋攻擊範圍
        if (stateInfo.normalizedTime > 0.24f && stateInfo.IsName("Attack") == true && isThrow == true)
        {
            panAttackArea.active = true;
        }
        // Runs after the enable check above, so the hit area is off whenever no throw is in
        // progress.
        if (isThrow == false)
        {
            panAttackArea.active = false;
        }
    }
    /// <summary>
    /// Invoked by name 3.5 s after death. It reloads the active scene by build index through the
    /// legacy Application.LoadLevel.
    /// </summary>
    private void RestartScenes()
    {
        Application.LoadLevel(UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex);
    }
    void IsContinueAttack()
    {
        //角色下蹲且不再攻擊狀態
        if (isDuck == true && !stateInfo.IsName("Attack"))
        {
            // While ducking, the box spans collider-local y from -0.6 to -0.1, instead of -0.5 to
            // 0.5 standing. An Attack state keeps the full-height box even when ducking.
            hurtArea.size = new Vector2(0.95f, 0.5f);
            hurtArea.offset = new Vector2(0f, -0.35f);
        }
        //角色非下蹲或處於攻擊狀態
        else if (isDuck == false || stateInfo.IsName("Attack"))
        {
            hurtArea.size = new Vector2(0.95f, 1f);
            hurtArea.offset = new Vector2(0f, 0f);
        }
    }
    void IsLifeCheckErrorSys()
    {
        // Fires once, on the frame lifeCheck first reports death while this script still has
        // isLife true.
        if (isLife == true && lifeCheck.isLife == false)
        {
            rb.constraints = RigidbodyConstraints2D.FreezeAll;
            isLife = false;
            boxCollider2D.enabled = false;
            try
            {
                // If that object has no PolygonCollider2D, the access throws and the catch
                // disables the circle collider instead.
                circleCollider2D.GetComponent<PolygonCollider2D>().enabled = false;
            }
            catch
            {
                circleCollider2D.enabled = false;
            }
            boxCollider2D2.enabled = false;
            cubeBroken.enabled = false;
            hurtArea.enabled = false;
            anim.Play("Defeat");
            nellNude.Play("Defeat");
            nellClotherAnimator.Play("Defeat");
            nellFaceAnimator.Play("Defeat");
            nellHatAnimator.Play("Defeat");
            nellPendantsAnimator.Play("Defeat");
            nellFaceOrnamentAnimator.Play("Defeat");
            nellCapeAnimator.Play("Defeat");
            nellCapeAhadAnimator.Play("Defeat");
            nellTrousersAnimator.Play("Defeat");
            nellShoesAnimator.Play("Defeat");
            nellTailAnimator.Play("Defeat");
            isLife = false;
            // Sets a y velocity of 16. The constraint change below frees y movement while keeping
            // x and rotation frozen.
            rb.velocity = new Vector2(0, 16);
            try
            {
                dashWaveEffect.active = false;
            }
            catch
            {
            }
            try
            {
                groundBroken.active = false;
            }
            catch
            {
            }
            panAttackAnim.active = false;
            rb.constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
            try
            {
                missSound.GetComponent<AudioSource>().Play();
            }
            catch
            {
            }
            // Both are scheduled by method name: the fade at 2 s, then the scene reload at 3.5 s.
            Invoke("fadeIn", 2f);
            Invoke("RestartScenes", 3.5f);
        }
        // Reached in the same call right after the death branch, because Update stops calling this
        // method once isLife is false.
        if (isLife == false)
        {
            try
            {
                dashEffectObject.active = false;
            }
            catch
            {
            }
        }
    }

    void JumpGravitySys()
    {
        //如果角色y軸的速度小於等於0，則讓角色處於開始落下供狀態
        if (rb.velocity.y <= 0 && isOnGround == false)
        {
            // Falling uses gravity scale 5 and rising uses 3, so a jump drops faster than it
            // climbs.
            rb.gravityScale = 5;
        }
        //如果角色y軸的速度大於0，則讓角色上升跳躍狀態
        else if (rb.velocity.y > 0 && isOnGround == false)
        {
            rb.gravityScale = 3;
        }
        //角色跳力重新復原
        if (isOnGround == true)
        {
            // Resets to 3 on landing, so the next jump starts with the lighter rising gravity.
            rb.gravityScale = 3;
        }
    }
    void fadeIn()
    {
        // Invoked by name from the death sequence.
        fadeInOutScript.FadeIn2();
    }
    void AnimationDuckSys()
    {
        if (isOnGround)
        {
            attackZone[0].active = false;
            attackZone[1].active = true;
        }
        else if (isOnGround == false)
        {
            // Zone 0 turns on only near the top of a jump or while falling. It is not switched off
            // again until the character is grounded.
            if (rb.velocity.y < 0.5f)
            {
                attackZone[0].active = true;
            }
            attackZone[1].active = false;
        }
    }
    void AnimationFloatCubeSys()
    {
        // Any positive y velocity counts, including a tiny upward value on the ground.
        if (rb.velocity.y > 0)
        {
            cubeBroker.active = true;
        }
        else
        {
            cubeBroker.active = false;
        }
    }
    void IsTouchEnemy()
    {
    }
    public void Duck()
    {
        // Guards against stage clear, death and both movement locks. TheDuck then also requires
        // ground contact.
        if (isStageClear == false && isLife == true && isCanCtrlMove == true && isCanCtrlMoveSys == true)
        {
            TheDuck();
        }
    }
    public void TheDuck()
    {
        // Ducking in the air is ignored, and Update's cancel rule clears isDuck on every airborne
        // frame.
        if (isOnGround == true)
        {
            isDuck = true;
            anim.Play("Duck");
            nellNude.Play("Duck");
            nellClotherAnimator.Play("Duck");
            nellFaceAnimator.Play("Duck");
            nellHatAnimator.Play("Duck");
            nellPendantsAnimator.Play("Duck");
            nellFaceOrnamentAnimator.Play("Duck");
            nellCapeAnimator.Play("Duck");
            nellCapeAhadAnimator.Play("Duck");
            nellTrousersAnimator.Play("Duck");
            nellShoesAnimator.Play("Duck");
            nellTailAnimator.Play("Duck");
        }
    }
    /// <summary>
    /// Clears the flag only. AnimatorControl picks the next state on a later Update.
    /// </summary>
    public void CancelDuck()
    {
        isDuck = false;
    }
    void groundCheck()
    {//實裝腳底射線碰撞判定系統
        // This upward ray is only drawn with Debug.DrawRay for the Scene view. It is never cast.
        Vector2 rayUpOrigin = new Vector2(transform.position.x - 0.4f, transform.position.y + 1.4f);
        Vector2 rayUpDirection = Vector2.up * 0.1f;
        Debug.DrawRay(rayUpOrigin, rayUpDirection, Color.red);
        //設定每一個射線長度
        float rayLeftLength = 0.15f;
        float rayRightLength = 0.15f;
        //實作射線碰撞設定
        //ROOT:中間腳底
        Vector2 rayDownOrigin = new Vector2(transform.position.x, transform.position.y - 1.4f);
        Vector2 rayDownDirection = Vector2.down * 0.15f;
        float rayMiddleLength = 0.15f;
        Debug.DrawRay(rayDownOrigin, rayDownDirection, Color.red);
        RaycastHit2D groundMiddle = Physics2D.Raycast(rayDownOrigin, rayDownDirection, rayMiddleLength, groundLayer);
        //Left:左腳底
        Vector2 rayLorigin = new Vector2(transform.position.x - 0.475f, transform.position.y - 1.4f);
        Vector2 rayLdirection = Vector2.down * rayLeftLength;
        float rayLlength = rayLeftLength;
        Debug.DrawRay(rayLorigin, rayLdirection, Color.red);
        RaycastHit2D groundLefttBottom = Physics2D.Raycast(rayLorigin, rayLdirection, rayLlength, groundLayer);
        //Right:右腳底
        Vector2 rayRorigin = new Vector2(transform.position.x + 0.475f, transform.position.y - 1.4f);
        Vector2 rayRdirection = Vector2.down * rayRightLength;
        float rayRlength = rayRightLength;
        Debug.DrawRay(rayRorigin, rayRdirection, Color.red);
        RaycastHit2D groundRightBottom = Physics2D.Raycast(rayRorigin, rayRdirection, rayRlength, groundLayer);
        //如果三個射線碰撞為Null，則角色不在地上
        if (groundLefttBottom.collider == null && groundMiddle.collider == null && groundRightBottom.collider == null)
        {
            isOnGround = false;
            graceTimer -= 1f * Time.deltaTime;
        }
        //如果各個射線處於碰撞檢測器狀態，則角色正在地上
        else if (groundLefttBottom.collider != null || groundMiddle.collider != null || groundRightBottom.collider != null)
        {
            graceTimer = 0.041f;
            isOnGround = true;
        }
    }
    void AnimatorControl()
    {
        //如果角色不在地上
        if (isOnGround == false)
        {
            //如果角色Y速度大於1，則玩家處於跳躍向上狀態
            if (rb.velocity.y > 1)
            {
                anim.Play("JumpUp");
                nellNude.Play("JumpUp");
                nellClotherAnimator.Play("JumpUp");
                nellFaceAnimator.Play("JumpUp");
                nellHatAnimator.Play("JumpUp");
                nellPendantsAnimator.Play("JumpUp");
                nellFaceOrnamentAnimator.Play("JumpUp");
                nellCapeAnimator.Play("JumpUp");
                nellCapeAhadAnimator.Play("JumpUp");
                nellTrousersAnimator.Play("JumpUp");
                nellShoesAnimator.Play("JumpUp");
                nellTailAnimator.Play("JumpUp");
            }
            //如果角色Y速度小於-1，則玩家處於跳躍向下狀態
            else if (rb.velocity.y < -1)
            {
                anim.Play("JumpDown");
                nellNude.Play("JumpDown");
                nellClotherAnimator.Play("JumpDown");
                nellFaceAnimator.Play("JumpDown");
                nellHatAnimator.Play("JumpDown");
                nellPendantsAnimator.Play("JumpDown");
                nellFaceOrnamentAnimator.Play("JumpDown");
                nellCapeAnimator.Play("JumpDown");
                nellCapeAhadAnimator.Play("JumpDown");
                nellTrousersAnimator.Play("JumpDown");
                nellShoesAnimator.Play("JumpDown");
                nellTailAnimator.Play("JumpDown");
            }
        }
        //如果角色在地上
        if (isOnGround == true)
        {
            // Ground speed picks the clip. For example, an x speed of 1.5 plays Move and 6 plays
            // Run.
            if (isMove == true && isDuck == false)
            {
                //如果角色的X速度小於2，則將模式設定為慢跑
                if (Mathf.Abs(rb.velocity.x) < 2)
                {
                    anim.Play("Move");
                    nellNude.Play("Move");
                    nellClotherAnimator.Play("Move");
                    nellFaceAnimator.Play("Move");
                    nellHatAnimator.Play("Move");
                    nellPendantsAnimator.Play("Move");
                    nellFaceOrnamentAnimator.Play("Move");
                    nellCapeAnimator.Play("Move");
                    nellCapeAhadAnimator.Play("Move");
                    nellTrousersAnimator.Play("Move");
                    nellShoesAnimator.Play("Move");
                    nellTailAnimator.Play("Move");
                }
                //如果角色的X速度大於等於2，則將模式設定為夸張的快跑
                else
                {
                    anim.Play("Run");
                    nellNude.Play("Run");
                    nellClotherAnimator.Play("Run");
                    nellFaceAnimator.Play("Run");
                    nellHatAnimator.Play("Run");
                    nellPendantsAnimator.Play("Run");
                    nellFaceOrnamentAnimator.Play("Run");
                    nellCapeAnimator.Play("Run");
                    nellCapeAhadAnimator.Play("Run");
                    nellTrousersAnimator.Play("Run");
                    nellShoesAnimator.Play("Run");
                    nellTailAnimator.Play("Run");
                }
            }
            // Idle is played only when no other grounded state flag is set. The Attack, Shoot and
            // Pose checks below are not exclusive of each other.
            if (isMove == false && isDuck == false && isPose == false && isThrow == false && isShoot == false)
            {
                anim.Play("Idle");
                nellNude.Play("Idle");
                nellClotherAnimator.Play("Idle");
                nellFaceAnimator.Play("Idle");
                nellHatAnimator.Play("Idle");
                nellPendantsAnimator.Play("Idle");
                nellFaceOrnamentAnimator.Play("Idle");
                nellCapeAnimator.Play("Idle");
                nellCapeAhadAnimator.Play("Idle");
                nellTrousersAnimator.Play("Idle");
                nellShoesAnimator.Play("Idle");
                nellTailAnimator.Play("Idle");
            }
            if (isThrow == true)
            {
                anim.Play("Attack");
                nellNude.Play("Attack");
                nellClotherAnimator.Play("Attack");
                nellFaceAnimator.Play("Attack");
                nellHatAnimator.Play("Attack");
                nellPendantsAnimator.Play("Attack");
                nellFaceOrnamentAnimator.Play("Attack");
                nellCapeAnimator.Play("Attack");
                nellCapeAhadAnimator.Play("Attack");
                nellTrousersAnimator.Play("Attack");
                nellShoesAnimator.Play("Attack");
                nellTailAnimator.Play("Attack");
            }
            if (isShoot == true)
            {
                anim.Play("Shoot");
                nellNude.Play("Shoot");
                nellClotherAnimator.Play("Shoot");
                nellFaceAnimator.Play("Shoot");
                nellHatAnimator.Play("Shoot");
                nellPendantsAnimator.Play("Shoot");
                nellFaceOrnamentAnimator.Play("Shoot");
                nellCapeAnimator.Play("Shoot");
                nellCapeAhadAnimator.Play("Shoot");
                nellTrousersAnimator.Play("Shoot");
                nellShoesAnimator.Play("Shoot");
                nellTailAnimator.Play("Shoot");
            }
            if (isPose == true)
            {
                anim.Play("Pose");
                nellNude.Play("Pose");
                nellClotherAnimator.Play("Pose");
                nellFaceAnimator.Play("Pose");
                nellHatAnimator.Play("Pose");
                nellPendantsAnimator.Play("Pose");
                nellFaceOrnamentAnimator.Play("Pose");
                nellCapeAnimator.Play("Pose");
                nellCapeAhadAnimator.Play("Pose");
                nellTrousersAnimator.Play("Pose");
                nellShoesAnimator.Play("Pose");
                nellTailAnimator.Play("Pose");
            }
        }
    }
    void PlayerMoveBooleanStateCheck()
    {
        // Moving means going in the facing direction faster than 0.1 beyond the passive drift.
        // With passiveRightMoveSpeed 3 and x velocity 3 while facing right, 3 > 3.1 is false, so
        // drift alone does not count as moving.
        if ((((rb.velocity.x) > (0.1f + passiveRightMoveSpeed) && transform.localScale.x < 0) || ((rb.velocity.x) < (-0.1f - passiveLeftMoveSpeed) && transform.localScale.x > 0)) && isDuck == false)
        {
            isMove = true;
        }
        else
        {
            isMove = false;
            // Any non-moving frame ends a speed-up, as does any airborne frame below, so the
            // character-1 dash lasts at most 0.3 s and only while running on the ground.
            CancelMoveSpeedUp();
        }
        if (isOnGround == false)
        {
            CancelMoveSpeedUp();
        }
    }
    /// <summary>
    /// Sets only the flag, not the countdown. PlayerCtrlMoveSys clears it again at the start of the
    /// next unlocked Update unless input sets it again.
    /// </summary>
    public void LeftMoveButtonDown()
    {//向左方向鍵或AD按下時
        if (isStageClear == false && isCanCtrlMove == true && isCanCtrlMoveSys == true)
        {
            isLeftButtonPush = true;
        }
    }
    /// <summary>
    /// Sets 0.2 on the countdown, which drains at 2.5 per second. That keeps isLeftButtonPush true
    /// for about 0.08 s (about five frames at 60 fps). When control is locked the countdown is
    /// zeroed instead.
    /// </summary>
    public void ResetMoveButtonLeft()
    {//玩家出現像是狙擊、使用方塊時，將他身上的X軸強制歸零
        if (isCanCtrlMove == true && isStageClear == false && isCanCtrlMoveSys == true)
        {
            readyResetButtonLeft = 0.2f;
        }
        else
        {
            readyResetButtonLeft = 0;
        }
    }
    public void ResetMoveButtonRight()
    {//玩家出現像是狙擊、使用方塊時，將他身上的X軸強制歸零
        if (isCanCtrlMove == true && isStageClear == false && isCanCtrlMoveSys == true)
        {
            readyResetButtonRight = 0.2f;
        }
        else
        {
            readyResetButtonRight = 0;
        }
    }
    public void RightMoveButtonDown()
    {//向右方向鍵或DA按下時
        if (isStageClear == false && isCanCtrlMove == true && isCanCtrlMoveSys == true)
        {
            isRightButtonPush = true;
        }
    }
    /// <summary>
    /// Returns the speed multiplier and every layer's playback speed to 1. It is called every
    /// non-moving or airborne frame, and by name 0.3 s after a character-1 dash.
    /// </summary>
    void CancelMoveSpeedUp()
    {
        nellSpeedUpForce = 1;
        anim.speed = 1;
        nellNude.speed = 1;
        nellClotherAnimator.speed = 1;
        nellFaceAnimator.speed = 1;
        nellHatAnimator.speed = 1;
        nellPendantsAnimator.speed = 1;
        nellFaceOrnamentAnimator.speed = 1;
        nellCapeAnimator.speed = 1;
        nellCapeAhadAnimator.speed = 1;
        nellTrousersAnimator.speed = 1;
        nellShoesAnimator.speed = 1;
        nellTailAnimator.speed = 1;
        try
        {
            // Only character 1 hides the wave here. For character 2, LeroDash hides it on landing.
            if(characterNumber == 1)
            {
                dashWaveEffect.active = false;
            }
        }
        catch
        {
        }
    }
    /// <summary>
    /// Invoked by name 0.3 s after a character-3 dash to lift the movement lock that the dash set.
    /// </summary>
    void CancelDogeJumoLeoMove()
    {
        isCanCtrlMoveSys = true;
    }
    /// <summary>
    /// Invoked by name after landing to re-arm the character-3 dash.
    /// </summary>
    void LeoDogeChargingDone()
    {
        isDogeChargingDone = true;
    }
    public void LeroDogeDash()
    {
        //當玩家按下空白,在地上時啟用
        if (characterNumber == 3)
        {
            // Needs Space, dash permission and a finished recharge, but not ground contact.
            if (Input.GetKeyDown(KeyCode.Space) && isCanCtrlDashSys == true && isDogeChargingDone == true)
            {
                isOnGround = false;
                isDoge = true;
                isCanCtrlMoveSys = false;
                isLeftButtonPush = false;
                isRightButtonPush = false;
                isDogeChargingDone = false;
                // Drops any recharge already queued by recent grounded frames, so landing just
                // before this dash cannot re-arm it early.
                CancelInvoke("LeoDogeChargingDone");
                Invoke("CancelDogeJumoLeoMove", 0.3f);
                // Velocity is zeroed first so that the force sets the launch direction regardless
                // of current motion. A facing value of exactly 0 matches neither branch.
                if (transform.localScale.x < 0)
                {
                    rb.velocity = new Vector2(0, 0);
                    rb.AddForce(new Vector2(300, 300));
                }
                else if (transform.localScale.x > 0)
                {
                    rb.velocity = new Vector2(0, 0);
                    rb.AddForce(new Vector2(-300, 300));
                }
                graceTimer = 0;
                if (isGetPan == true)
                {
                    isThrow = false;
                }
            }
            
            if (isOnGround == true)
            {
                // Queued on every grounded frame, so several calls can be pending. All of them set
                // the same flag, and the dash is ready 0.25 s after touching down.
                Invoke("LeoDogeChargingDone", 0.25f);
                isDoge = false;
            }
        }
    }

    public void LeroDash()
    {
        if (characterNumber == 2)
        {
            //當玩家按下空白,在地上時啟用
            if (Input.GetKeyDown(KeyCode.Space) && isCanCtrlDashSys == true && isOnGround == true)
            {
                isOnGround = false;
                rb.velocity = new Vector2(rb.velocity.x, 2);
                // Sets a y velocity of 24, far above a normal jump, while horizontal velocity is
                // kept.
                rb.velocity = new Vector2(rb.velocity.x, 24);
                dashEffectSound.Play();
                dashWaveEffect.active = true;
                graceTimer = 0;
                if (isGetPan == true)
                {
                    isThrow = false;
                    panAttackAnim.active = false;
                    panAttackAnim.GetComponent<Animator>().Play("PanNormal");
                }
            }
            if (isOnGround == true)
            {
                dashWaveEffect.active = false;
            }
        }
    }
    public void LeftMove()
    {//角色向左移動
        // Runs only while the left push flag is set and the character is not ducking.
        if (isLeftButtonPush == true && isDuck == false)
        {
            //使用NELL角色時，如果角色處於地面，按下空白鍵啟用衝刺效果
            if (characterNumber == 1)
            {
                if (Input.GetKeyDown(KeyCode.Space) && isCanCtrlDashSys == true && isOnGround == true)
                {
                    // Cancels any pending reset so that a second dash within 0.3 s restarts the
                    // timer instead of being cut short by the first one.
                    CancelInvoke("CancelMoveSpeedUp");
                    nellSpeedUpForce = 2;
                    Invoke("CancelMoveSpeedUp", 0.3f);

                    // With nellSpeedUpForce 2 this sets -12. The clamp below then holds -6 *
                    // moveSpeedForce * 2 (also -12 at the default moveSpeedForce) for the rest of
                    // the dash.
                    rb.velocity = new Vector2(-6 * nellSpeedUpForce, rb.velocity.y);
                    anim.speed = 2;
                    nellNude.speed = 2;
                    nellClotherAnimator.speed = 2;
                    nellFaceAnimator.speed = 2;
                    nellHatAnimator.speed = 2;
                    nellPendantsAnimator.speed = 2;
                    nellFaceOrnamentAnimator.speed = 2;
                    nellCapeAnimator.speed = 2;
                    nellCapeAhadAnimator.speed = 2;
                    nellTrousersAnimator.speed = 2;
                    nellShoesAnimator.speed = 2;
                    nellTailAnimator.speed = 2;
                    dashEffectSound.Play();
                    dashWaveEffect.active = true;
                }
            }
            //設定角色移動的X速度至少要超過-2.5，否則將移動速度抬升至-2.5
            if (rb.velocity.x > -2.5f && isInRoom == false)
            {
                rb.velocity = new Vector2(-2.5f, rb.velocity.y);
            }
            //如果角色X速度大於-6，則讓角色的加速度慢慢往-6方向前進
            if (rb.velocity.x > -6 && isInRoom == false)
            {
                rb.AddForce(new Vector2(-420 * Time.deltaTime, 0));
            }
            //否則設定角色為一個定值
            else
            {
                rb.velocity = new Vector2(-6 * moveSpeedForce * nellSpeedUpForce, rb.velocity.y);
            }
            //將玩家面向左
            transform.localScale = new Vector3(1, 1, 1);
        }
        //蹲下時禁止側向移動
        if (isLeftButtonPush == true && isDuck == true && isDoge == false)
        {
            // Ducking with a direction held stops horizontal motion but still turns the character.
            // During a character-3 dash (isDoge) this zeroing is skipped.
            rb.velocity = new Vector2(0, rb.velocity.y);
            transform.localScale = new Vector3(1, 1, 1);
        }
    }
    public void LeftMoveButtonUp()
    {//玩家放開向左鍵時
        // While movement is locked, release events are ignored, so a flag set before the lock
        // stays as it was.
        if (isCanCtrlMoveSys == true)
        {
            readyResetButtonLeft = 0f;
            isLeftButtonPush = false;
        }
    }
    public void RightMove()
    {
        // Mirror image of LeftMove, with positive speeds and localScale.x -1.
        if (isRightButtonPush == true && isDuck == false)
        {
            if (characterNumber == 1)
            {
                //使用NELL角色時，如果角色處於地面，按下空白鍵啟用衝刺效果
                if (Input.GetKeyDown(KeyCode.Space) && isCanCtrlDashSys == true && isOnGround == true)
                {
                    // Same dash sequence as LeftMove: cancel the pending reset, double the
                    // multiplier, reset by name after 0.3 s.
                    CancelInvoke("CancelMoveSpeedUp");
                    nellSpeedUpForce = 2;
                    Invoke("CancelMoveSpeedUp", 0.3f);

                    rb.velocity = new Vector2(6 * nellSpeedUpForce, rb.velocity.y);
                    anim.speed = 2;
                    nellNude.speed = 2;
                    nellClotherAnimator.speed = 2;
                    nellFaceAnimator.speed = 2;
                    nellHatAnimator.speed = 2;
                    nellPendantsAnimator.speed = 2;
                    nellFaceOrnamentAnimator.speed = 2;
                    nellCapeAnimator.speed = 2;
                    nellCapeAhadAnimator.speed = 2;
                    nellTrousersAnimator.speed = 2;
                    nellShoesAnimator.speed = 2;
                    nellTailAnimator.speed = 2;
                    dashEffectSound.Play();
                    dashWaveEffect.active = true;
                }
            }
            //設定角色移動的X速度至少要超過2.5，否則將移動速度抬升至2.5
            if (rb.velocity.x < 2.5f && isInRoom == false)
            {
                rb.velocity = new Vector2(2.5f, rb.velocity.y);
            }
            //如果角色X速度小於6，則讓角色的加速度慢慢往6方向前進
            if (rb.velocity.x < 6 && isInRoom == false)
            {
                rb.AddForce(new Vector2(420 * Time.deltaTime, 0));
            }
            //否則設定角色為一個定值
            else
            {
                rb.velocity = new Vector2(6 * moveSpeedForce * nellSpeedUpForce, rb.velocity.y);
            }
            //將玩家面向右
            transform.localScale = new Vector3(-1, 1, 1);
        }
        //蹲下時禁止側向移動
        if (isRightButtonPush == true && isDuck == true && isDoge == false)
        {
            rb.velocity = new Vector2(0, rb.velocity.y);
            transform.localScale = new Vector3(-1, 1, 1);
        }
    }
    public void RightMoveButtonUp()
    {
        if (isCanCtrlMoveSys == true)
        {
            readyResetButtonRight = 0f;
            isRightButtonPush = false;
        }
    }
    /// <summary>
    /// Without any push flag the character stops on the spot instead of sliding. Stage clear and
    /// the character-3 dash are exempt.
    /// </summary>
    void CancelMoveCtrlSys()
    {//必須取消左、右移動按鍵，否則Nell角色的物理會一直卡住
        if (isLeftButtonPush == false && isRightButtonPush == false && isStageClear == false && isDoge == false)
        {
            rb.velocity = new Vector2(0, rb.velocity.y);
        }
    }
    public void Jump()
    {//當玩家按下跳躍鍵時
        // Checks stage clear, life and the jump lock. TheJump then checks ground contact and
        // jumpCount.
        if (isStageClear == false && isLife == true && isCanCtrlJumpSys == true)
        {
            TheJump();
        }
    }
    public void TheJump()
    {
        // Ground contact plus jumpCount 1 is required, so a mid-air press does nothing.
        if (jumpCount == 1 && isOnGround == true)
        {
            isOnGround = false;
            rb.velocity = new Vector2(rb.velocity.x, 2);
            // The final y velocity is jumpHight; horizontal velocity is kept.
            rb.velocity = new Vector2(rb.velocity.x, jumpHight);
            // Jump sound prefab, spawned at the world origin.
            Instantiate(jumpSound, new Vector3(0, 0, 0), Quaternion.identity);
            graceTimer = 0;
            // Holding the pan, jumping cancels any throw in progress and resets the pan overlay.
            if (isGetPan == true)
            {
                isThrow = false;
                panAttackAnim.active = false;
                panAttackAnim.GetComponent<Animator>().Play("PanNormal");
            }
        }
    }
    public void JumpForce()
    {//加重跳躍下劃的重量感
        // Multiplies y velocity by 0.3 when it is below jumpForce. For example, 8 becomes 2.4, and
        // a fall of -5 becomes -1.5.
        if (rb.velocity.y < jumpForce && jumpCount > 0 && jumpAble)
        {
            rb.velocity = new Vector2(rb.velocity.x, rb.velocity.y * 0.3f);
        }
    }
    public void CancelJump()
    {//當按鍵即鬆開時若角色Y方向的速度大於0，強制把該值稀釋至30%以下
        // Releasing early while rising keeps 30 percent of the upward speed, so a y velocity of 20
        // drops to 6. This gives a shorter jump for a tap.
        if (rb.velocity.y > 0 && isCanCtrlJumpSys == true)
        {
            rb.velocity = new Vector2(rb.velocity.x, rb.velocity.y * 0.3f);
        }
        // Incremented on every release. On the ground, Update resets it to 1 in the same frame, so
        // only an airborne release leaves it above 1 until landing.
        jumpCount++;
    }
    public void OnTriggerEnter2D(Collider2D collision)
    {
        // Matches by exact object name, including the "(Clone)" suffix Unity adds to instantiated
        // copies. A renamed effect object would not trigger this.
        if(collision.gameObject.name == "floatCubeEffect" || collision.gameObject.name == "floatCubeEffect(Clone)")
        {
            // Sets a y velocity of 28, and isOnGround is forced false so the rest of the frame
            // treats the character as airborne.
            rb.velocity = new Vector2(rb.velocity.x, 28);
            isOnGround = false;
        }
    }
    /// <summary>
    /// Plays the named state on the base and every layer Animator. Names are case-sensitive, and
    /// unknown names do nothing. While isAnimatorAutoMode is true, AnimatorControl may replace the
    /// chosen state on the next Update.
    /// </summary>
    public void SwitchAppearance(string a)
    {
        if(a == "Move")
        {
            anim.Play("Move");
            nellNude.Play("Move");
            nellClotherAnimator.Play("Move");
            nellFaceAnimator.Play("Move");
            nellHatAnimator.Play("Move");
            nellPendantsAnimator.Play("Move");
            nellFaceOrnamentAnimator.Play("Move");
            nellCapeAnimator.Play("Move");
            nellCapeAhadAnimator.Play("Move");
            nellTrousersAnimator.Play("Move");
            nellShoesAnimator.Play("Move");
            nellTailAnimator.Play("Move");
        }
        else if(a == "Run")
        {
            anim.Play("Run");
            nellNude.Play("Run");
            nellClotherAnimator.Play("Run");
            nellFaceAnimator.Play("Run");
            nellHatAnimator.Play("Run");
            nellPendantsAnimator.Play("Run");
            nellFaceOrnamentAnimator.Play("Run");
            nellCapeAnimator.Play("Run");
            nellCapeAhadAnimator.Play("Run");
            nellTrousersAnimator.Play("Run");
            nellShoesAnimator.Play("Run");
            nellTailAnimator.Play("Run");
        }
        else if(a == "Idle")
        {
            anim.Play("Idle");
            nellNude.Play("Idle");
            nellClotherAnimator.Play("Idle");
            nellFaceAnimator.Play("Idle"); 
            nellHatAnimator.Play("Idle");
            nellPendantsAnimator.Play("Idle");
            nellFaceOrnamentAnimator.Play("Idle");
            nellCapeAnimator.Play("Idle");
            nellCapeAhadAnimator.Play("Idle");
            nellTrousersAnimator.Play("Idle");
            nellShoesAnimator.Play("Idle");
            nellTailAnimator.Play("Idle");
        }
        else if(a == "Attack")
        {
            anim.Play("Attack");
            nellNude.Play("Attack");
            nellClotherAnimator.Play("Attack");
            nellFaceAnimator.Play("Attack");
            nellHatAnimator.Play("Attack");
            nellPendantsAnimator.Play("Attack");
            nellFaceOrnamentAnimator.Play("Attack");
            nellCapeAnimator.Play("Attack");
            nellCapeAhadAnimator.Play("Attack");
            nellTrousersAnimator.Play("Attack");
            nellShoesAnimator.Play("Attack");
            nellTailAnimator.Play("Attack");
        }
        else if(a == "Shoot")
        {
            anim.Play("Shoot");
            nellNude.Play("Shoot");
            nellClotherAnimator.Play("Shoot");
            nellFaceAnimator.Play("Shoot");
            nellHatAnimator.Play("Shoot");
            nellPendantsAnimator.Play("Shoot");
            nellFaceOrnamentAnimator.Play("Shoot");
            nellCapeAnimator.Play("Shoot");
            nellCapeAhadAnimator.Play("Shoot"); 
            nellTrousersAnimator.Play("Shoot");
            nellShoesAnimator.Play("Shoot");
            nellTailAnimator.Play("Shoot");
        }
        else if(a == "Pose")
        {
            anim.Play("Pose");
            nellNude.Play("Pose");
            nellClotherAnimator.Play("Pose");
            nellFaceAnimator.Play("Pose");
            nellHatAnimator.Play("Pose");
            nellPendantsAnimator.Play("Pose");
            nellFaceOrnamentAnimator.Play("Pose");
            nellCapeAnimator.Play("Pose");
            nellCapeAhadAnimator.Play("Pose");
            nellTrousersAnimator.Play("Pose");
            nellShoesAnimator.Play("Pose");
            nellTailAnimator.Play("Pose");
        }
        else if(a == "Duck")
        {
            anim.Play("Duck");
            nellNude.Play("Duck");
            nellClotherAnimator.Play("Duck");
            nellFaceAnimator.Play("Duck");
            nellHatAnimator.Play("Duck");
            nellPendantsAnimator.Play("Duck");
            nellFaceOrnamentAnimator.Play("Duck");
            nellCapeAnimator.Play("Duck");
            nellCapeAhadAnimator.Play("Duck");
            nellTrousersAnimator.Play("Duck");
            nellShoesAnimator.Play("Duck");
            nellTailAnimator.Play("Duck");
        }
        else if(a == "JumpUp")
        {
            anim.Play("JumpUp");
            nellNude.Play("JumpUp");
            nellClotherAnimator.Play("JumpUp");
            nellFaceAnimator.Play("JumpUp");
            nellHatAnimator.Play("JumpUp");
            nellPendantsAnimator.Play("JumpUp");
            nellFaceOrnamentAnimator.Play("JumpUp");
            nellCapeAnimator.Play("JumpUp");
            nellCapeAhadAnimator.Play("JumpUp");
            nellTrousersAnimator.Play("JumpUp");
            nellShoesAnimator.Play("JumpUp");
            nellTailAnimator.Play("JumpUp");
        }
        else if(a == "JumpDown")
        {
            anim.Play("JumpDown");
            nellNude.Play("JumpDown");
            nellClotherAnimator.Play("JumpDown");
            nellFaceAnimator.Play("JumpDown");
            nellHatAnimator.Play("JumpDown");
            nellPendantsAnimator.Play("JumpDown");
            nellFaceOrnamentAnimator.Play("JumpDown");
            nellCapeAnimator.Play("JumpDown");
            nellCapeAhadAnimator.Play("JumpDown");
            nellTrousersAnimator.Play("JumpDown");
            nellShoesAnimator.Play("JumpDown");
            nellTailAnimator.Play("JumpDown");
        }
    }
}
