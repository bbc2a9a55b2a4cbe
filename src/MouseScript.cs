/*
 * Runs one enemy whose behaviour is picked by the integer actionNumber. Awake and Start do setup
 * for each mode. Each frame while isLife holds, Update calls that mode's Action/Active method and
 * its raycast wall and ground checks, then runs the animation, death, weapon-visibility and
 * passive-push passes for every mode. Movement is written straight into Rigidbody2D.velocity.
 * Direction lives in the isLeftMove/isRightMove pair, and facing is mirrored through
 * transform.localScale.x: positive moves left, negative moves right. Timed phases either count
 * down float fields or chain through Invoke by method name. Trigger callbacks set isActive, end
 * the life and rebound apples, and the per-frame methods read those flags on later frames.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MouseScript : MonoBehaviour
{
    /// <summary>
    /// Selects the behaviour branch in Update, Start and the trigger handlers. Active1001 rewrites
    /// it from 1001 to 1 at runtime. Negative values (-1, -2, -4) and 0 are modes of their own, not
    /// "unset" markers.
    /// </summary>
    public int actionNumber;
    /// <summary>
    /// Fetched in Start. Unity runs Start before the first Update, so every per-frame method can
    /// use it. AttractedPart touches it for every living object, so every mode needs a Rigidbody2D
    /// on this GameObject.
    /// </summary>
    private Rigidbody2D rigi;
    /// <summary>
    /// Paired with isRightMove. Most walkers apply the left velocity first and the right one
    /// second, so if both are true the right speed wins. SpecialPart uses else-if instead, so there
    /// left wins.
    /// </summary>
    public bool isLeftMove = true;

    /// <summary>
    /// Drained at 0.3 per second by Action5 and Action6. In Action5, a reset to 1 gives a jump
    /// about every 1 / 0.3 ≈ 3.3 seconds.
    /// </summary>
    [SerializeField] private float JumpTime = 1f;
    /// <summary>
    /// Rewritten every frame by GroundCheck in most modes. The floatCubeEffect trigger forces it
    /// false, but only until the next GroundCheck.
    /// </summary>
    public bool isOnGround;
    /// <summary>
    /// Gates the whole of Update. DeadPart clears it, and Action_1 clears it when a fat object
    /// falls below y = -10. Once it is false, nothing in this class moves the body again.
    /// </summary>
    public bool isLife = true;
    public float moveSpeed = 3f;
    [SerializeField] private float dashSpeed = 10f;
    /// <summary>
    /// Counterpart of isLeftMove. It is serialized so a mode can start moving right from the
    /// inspector.
    /// </summary>
    [SerializeField] private bool isRightMove;
    /// <summary>
    /// Latched true by TerminatorPart after the animator swap. From then on Action9 and Action10
    /// run their shot timer.
    /// </summary>
    [SerializeField] private bool isTerminatorShow;
    /// <summary>
    /// Checked by Action7 and Action8 before they set velocity, and by AnimePart before it plays
    /// Run.
    /// </summary>
    public bool isCanMove = true;
    /// <summary>
    /// Layer-0 animator state snapshot. Update takes it after the mode method has run, so
    /// Action7/8/9/10/1006/1008/1013 read the previous frame's state when they test IsName and
    /// normalizedTime. Modes that never refresh it keep the default value.
    /// </summary>
    private AnimatorStateInfo currentBaseState;
    public Animator anim;

    /// <summary>
    /// Set true when the object enters the "IsEnemyActiveZone" trigger. Only mode 1013 clears it
    /// again on exit. Most modes in Update do nothing until it is true.
    /// </summary>
    public bool isActive;
    [SerializeField] private bool isCanAttack = true;

    /// <summary>
    /// Its isLife flag, when false, triggers DeadPart. TerminatorPart reads its hp field.
    /// </summary>
    public IsLifeCheck lifeCheck;
    public BoxCollider2D deadArea;
    public BoxCollider2D mouseHurtArea;
    public BoxCollider2D boxCollider2D;

    /// <summary>
    /// Filled by GameObject.Find("Nell") for modes 7 and 8. All other modes that read it (1003,
    /// 1004, 1009, 1012, -1) need it assigned in the inspector.
    /// </summary>
    public Rigidbody2D playerRigidbody2D;
    public GameObject speedWave;
    public bool Active1001Done = false;

    /// <summary>
    /// Index roles used by Active1004 and Action1009: 0 is the rocket prefab to instantiate, 1 is a
    /// rocket object reused from the third shot on, 2 is the aim marker, 3 is shown during the
    /// warning window, and 4 holds the Animator that plays the button animations.
    /// </summary>
    public GameObject[] Active1004Rocket;
    /// <summary>
    /// One countdown, in seconds, shared by many modes with different meanings: patrol pause
    /// (1011/1012), rocket cycle (1004/1009), serve delay (1006) and throw cooldown (7/8).
    /// Action1008End also writes it on a partner object.
    /// </summary>
    public float blackMouseActiveTime;
    /// <summary>
    /// Counts rockets fired in 1004/1009, where the first two are fresh instances. In 1006 it is a
    /// 0/1 phase marking whether a served object is in play.
    /// </summary>
    public int blackMouseActivePart;
    /// <summary>
    /// Initial delay for mode 1013. The reset branch of Action1013 copies it into targetFloat[0],
    /// and targetFloat[1] gets this value minus 0.5.
    /// </summary>
    [SerializeField] private float _1013Shoot = 2.5f;
    /// <summary>
    /// Added to both 1013 timers each time a shooting window ends, so it is the period between
    /// windows.
    /// </summary>
    [SerializeField] private float _1013ShootCDTime = 6f;

    public LayerMask groundLayer;
    public LayerMask playerLayer;

    /// <summary>
    /// Set by an apple contact in modes 1005/1006 and cleared when the Attack animation finishes.
    /// While it is true, AnimePart skips the idle branch.
    /// </summary>
    public bool isPanAttac;
    [SerializeField] private Animator panWeapon;
    /// <summary>
    /// Last "appleCheck" collider that touched this object. Only ReboundApple, the appleCheck
    /// branch of OnTriggerEnter2D and Action1006 read it. Action1006 reads it only once
    /// pingpang1006Count equals 2, and the count climbs only through that same trigger, so by then
    /// it has been set.
    /// </summary>
    private Collider2D appleColl;
    public bool isDash;
    public bool isHurt;

    /// <summary>
    /// True from the start of the AttackPre animation until Attacked finishes. Meanwhile
    /// Action9/Action10 hold horizontal velocity at 0 and AnimePart does not force Idle.
    /// </summary>
    public bool isTerminatorShoot;
    public float terminatorShootCD;

    /// <summary>
    /// World position that Action6 walks toward. It stops once within 0.1 units on x.
    /// </summary>
    public Vector3 cheesePosition;
    private bool isAteCheeseDone;
    [SerializeField] private GameObject cheeseSign;
    public GameObject mouseAmmoObject;

    public bool isFat;
    /// <summary>
    /// Per-mode slots set in the inspector. Each Action method documents its own indices, and the
    /// same index means different objects in different modes.
    /// </summary>
    [SerializeField] private GameObject[] specialObject;

    /// <summary>
    /// Rally counter for mode 1006, raised in OnTriggerEnter2D. At exactly 2 it shows
    /// specialObject[2]. Above 2 it starts the one-time finale in Action1006.
    /// </summary>
    [SerializeField] private float pingpang1006Count;
    /// <summary>
    /// Debounce for counting 1006 rallies. It is reset to 0.3 after each counted hit and drained at
    /// 1 per second, so contacts less than 0.3 s apart count once.
    /// </summary>
    private float stopCD;

    /// <summary>
    /// For 1008/1013, whether the gun is in a shooting window. Mode 1009 uses it as a permission
    /// flag that a 1008 partner toggles.
    /// </summary>
    public bool isShoot;
    /// <summary>
    /// Drained at 10 per second while shooting and reset to 1 after each shot, so shots are at
    /// least about 0.1 s apart.
    /// </summary>
    private float shootCD;
    [SerializeField] private int part1008Gun;
    [SerializeField] private GameObject appleAmmoPool;
    /// <summary>
    /// In 1008/1013, Start fills every element with a fresh copy of mouseAmmoObject to make a
    /// reusable pool. In 7/8, element 0 is a prefab instantiated once per throw.
    /// </summary>
    [SerializeField] private GameObject[] appleAmmoGroup;
    /// <summary>
    /// Next pool slot to fire. Action1013 wraps it at the array length. Action1008 does not wrap
    /// it, and Action1008End resets it to 0, so the pool must hold at least as many shots as one
    /// 3-second 1008 window fires.
    /// </summary>
    [SerializeField] private int appleAmmoCount = 0;
    public Animator animX;
    /// <summary>
    /// While true, SpecialPart zeroes horizontal velocity and AnimePart plays Defeat on the ground.
    /// </summary>
    public bool isCatch;
    /// <summary>
    /// Switches modes 1011 and 1012 from their patrol to the attracted behaviour.
    /// </summary>
    public bool isAttract;
    /// <summary>
    /// AttractedPart adds (passiveRightMoveSpeed - passiveLeftMoveSpeed) to velocity.x every frame.
    /// AnimePart also uses these two values as the threshold speed for the Run animation.
    /// </summary>
    public float passiveLeftMoveSpeed;
    public float passiveRightMoveSpeed;
    private GamePadVibrateScript gamePadVibrateScript;

    /// <summary>
    /// Set automatically for modes 7 and 8. When true, AnimePart mirrors the main animations onto
    /// grenadeAnim.
    /// </summary>
    [SerializeField] private bool isGrenade;
    [SerializeField] private Animator grenadeAnim;
    /// <summary>
    /// Set by Action7/Action8 when a throw begins and cleared when the Attack animation ends. It
    /// blocks the Run and Idle animations in AnimePart.
    /// </summary>
    [SerializeField] private bool isAttack;
    /// <summary>
    /// Latch that limits Action7/Action8 to one projectile per Attack animation.
    /// </summary>
    [SerializeField] private bool isThrow;

    [SerializeField] private GameObject sign;
    /// <summary>
    /// Mode 1007 does not dash until SignBeforeStart sets this. Meanwhile the sign object is shown.
    /// </summary>
    [SerializeField] private bool signBefore;
    [SerializeField] private GameObject angrySign;


    /// <summary>
    /// Small per-mode scratch arrays set in the inspector. targetBool[0] is a one-shot latch in
    /// 1010, 1014 and Action10. targetFloat holds the two 1013 timers. targetObjects holds per-mode
    /// objects such as gun parts or the shot prefab.
    /// </summary>
    [SerializeField] private bool[] targetBool;
    [SerializeField] private float[] targetFloat;
    [SerializeField] private GameObject[] targetObjects;

    /// <summary>
    /// Runs before Start, so the grenade flag and the "Nell" lookup for modes 7/8 exist before any
    /// Update.
    /// </summary>
    void Awake()
    {
        if ((actionNumber == 7) || (actionNumber == 8))
        {
            isGrenade = true;
            // GameObject.Find gives null when no active object has that name, so GetComponent here
            // would throw. An active "Nell" object must exist when this enemy wakes.
            playerRigidbody2D = GameObject.Find("Nell").GetComponent<Rigidbody2D>();
        }

        // Also covers objects whose isGrenade was ticked in the inspector. grenadeAnim must then
        // be assigned. GameObject.active is the older form of SetActive/activeSelf, and the whole
        // class uses it.
        if (isGrenade == true)
        {
            grenadeAnim.gameObject.active = true;
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        // Only mode 1006 looks up the vibration helper, and only Action1006 uses it.
        if (actionNumber == 1006)
        {
            gamePadVibrateScript = GameObject.Find("GamePadVibrate").GetComponent<GamePadVibrateScript>();
        }

        rigi = GetComponent<Rigidbody2D>();
        // Mode 1001 launches straight up at 33 units/s with both colliders off. Active1001 turns
        // them back on once the upward speed falls to 2, then turns the object into a mode-1
        // walker.
        if (actionNumber == 1001)
        {
            rigi.velocity = new Vector2(rigi.velocity.x, 33f);
            mouseHurtArea.enabled = false;
            boxCollider2D.enabled = false;
        }

        // Builds the bullet pool. The copies are parked off-screen at (-100, 100), and their count
        // is whatever length appleAmmoGroup has in the inspector.
        if (actionNumber == 1008 || actionNumber == 1013)
        {
            for (int i = 0; i < appleAmmoGroup.Length; i++)
            {
                appleAmmoGroup[i] = Instantiate(mouseAmmoObject, new Vector3(-100f, 100f, transform.position.z), Quaternion.identity);
                // Parenting under appleAmmoPool lets DeadPart remove every bullet with one
                // Destroy(appleAmmoPool) when a 1008 enemy dies.
                appleAmmoGroup[i].transform.parent = appleAmmoPool.transform;
            }

            if (actionNumber == 1008)
            {
                targetObjects[0].active = true;
            }
        }

        if (actionNumber == 7)
        {
            playerRigidbody2D = GameObject.Find("Nell").GetComponent<Rigidbody2D>();
        }
    }


    private void FixedUpdate()
    {
    }
    // Update is called once per frame
    void Update()
    {
        // Every mode below, and the shared passes, are skipped once the object is dead.
        if (isLife == true)
        {



            // Order matters here. The mode method runs first using last frame's isOnGround and
            // animator snapshot, GroundCheck2 may then turn the walker at a wall, and GroundCheck
            // refreshes isOnGround for the next frame.
            if (actionNumber == 7 && isActive == true)
            {
                Action7();
                GroundCheck2();
                GroundCheck();
                currentBaseState = anim.GetCurrentAnimatorStateInfo(0);
            }

            if (actionNumber == 8 && isActive == true)
            {
                Action8();
                GroundCheck2();
                GroundCheck();
                currentBaseState = anim.GetCurrentAnimatorStateInfo(0);
            }

            if (actionNumber == 6 && isActive == true)
            {
                Action6();
                GroundCheck();
            }






            // Modes -1 and -4 share this branch. Unfattened they walk and turn at walls through
            // LifePart, GroundCheck2, GroundCheck and SpecialPart. Once isFat is set, only
            // Action_1 runs, with no ground checks.
            if (actionNumber == -1 && isActive == true)
            {
                if (isFat == false)
                {
                    LifePart();
                    GroundCheck2();
                    GroundCheck();
                    SpecialPart();
                }
                else if (isFat == true)
                {
                    if (isFat == true)
                    {
                        Action_1();
                    }
                }
            }


            if (actionNumber == -4 && isActive == true)
            {
                if (isFat == false)
                {
                    LifePart();
                    GroundCheck2();
                    GroundCheck();
                    SpecialPart();
                }
                else if (isFat == true)
                {
                    if (isFat == true)
                    {
                        Action_1();
                    }
                }
            }

            // Mode -2 runs without waiting for isActive. SpecialPart still moves it while a
            // direction flag is set.
            if (actionNumber == -2)
            {
                BlessPart();
                SpecialPart();
            }






            // Mode 0 only keeps isOnGround current, which lets AnimePart choose between its air
            // and ground animations.
            if (actionNumber == 0)
            {
                GroundCheck();
            }


            if (actionNumber == 9 && isActive == true)
            {
                Action9();
                GroundCheck2();
                GroundCheck();
                TerminatorPart();
                currentBaseState = anim.GetCurrentAnimatorStateInfo(0);
            }
            if (actionNumber == 10 && isActive == true)
            {
                Action10();
                GroundCheck2();
                GroundCheck();
                TerminatorPart();
                currentBaseState = anim.GetCurrentAnimatorStateInfo(0);
            }



            if (actionNumber == 1 && isActive == true)
            {
                Action1();
                GroundCheck2();
                GroundCheck();
            }
            // Modes 2, 4 and 5 skip the isActive gate and act from the first frame.
            if (actionNumber == 2)
            {
                Action2();
                GroundCheck2();
                GroundCheck();
            }
            if (actionNumber == 3 && isActive == true)
            {
                Action3();
                GroundCheck2();
                GroundCheck();
            }
            if (actionNumber == 4)
            {
                Action4();
                GroundCheck();
            }
            if (actionNumber == 5)
            {
                Action5();
                GroundCheck();
            }




            // These three run for every mode after the mode logic, so the animation reflects this
            // frame's velocity. RunningCheck runs after AnimePart, so it can hide the pan weapon
            // that AnimePart just showed at idle.
            AnimePart();
            DeadPart();
            RunningCheck();



            // No isActive gate. After Active1001 rewrites actionNumber to 1, the next frame takes
            // the mode-1 branch, which does need isActive.
            if (actionNumber == 1001)
            {
                Active1001();
            }

            if (actionNumber == 1002 && isActive == true)
            {
                Active1002();
                GroundCheck();
            }


            if (actionNumber == 1003 && isActive == true)
            {
                Action1003();
                GroundCheck();
                GroundCheck2();
            }

            // Destroy takes effect at the end of the frame, so Active1004 may still run once after
            // the PlayerPrefs check matches.
            if (actionNumber == 1004)
            {
                if (PlayerPrefs.GetInt("1-2") == 1 || PlayerPrefs.GetInt("1-2") == 2)
                {
                    Destroy(gameObject);
                }
                if (isActive == true)
                {
                    Active1004();
                    GroundCheck();
                }
            }


            if (actionNumber == 1005 && isActive == true)
            {
                Action1005();
                GroundCheck();
                currentBaseState = anim.GetCurrentAnimatorStateInfo(0);
            }

            if (actionNumber == 1006 && isActive == true)
            {
                Action1006();
                GroundCheck();
                currentBaseState = anim.GetCurrentAnimatorStateInfo(0);
            }


            // Until signBefore is true, this runs every frame and queues another SignBeforeStart
            // call each time. Each call only sets the flag, so the dash begins about one second
            // after activation.
            if (actionNumber == 1007 && isActive == true)
            {
                if (signBefore == true)
                {
                    Action1007();
                }
                else
                {
                    sign.active = true;
                    Invoke("SignBeforeStart", 1f);
                }
                GroundCheck();
            }


            if (actionNumber == 1008 && isActive == true)
            {
                Action1008();
                GroundCheck();


                // Runs after Action1008, so the fire test there uses the snapshot refreshed on the
                // previous frame.
                Action1008GunFireCheck();
                currentBaseState = anim.GetCurrentAnimatorStateInfo(0);
            }

            if (actionNumber == 1009 && isActive == true)
            {
                Action1009();
                GroundCheck();
                currentBaseState = anim.GetCurrentAnimatorStateInfo(0);
            }


            if (actionNumber == 1010 && isActive == true)
            {
                Action1010();
                GroundCheck();
            }


            if (actionNumber == 1011 && isActive == true)
            {
                Action1011();
                GroundCheck();
            }



            if (actionNumber == 1012 && isActive == true)
            {
                Action1012();
                GroundCheck();
            }


            if (actionNumber == 1013 && isActive == true)
            {
                Action1013();
                GroundCheck();
                Action1008GunFireCheck();
                currentBaseState = anim.GetCurrentAnimatorStateInfo(0);
            }

            if (actionNumber == 1014 && isActive == true)
            {
                Action1014();
                GroundCheck();
                GroundCheck2();
            }



            // Runs last, so the passive push is added on top of whatever velocity the mode set
            // this frame. Modes that never rewrite velocity.x keep adding it, frame after frame.
            // For example, with a passive right speed of 0.5 a mode-0 object gains 0.5 units/s per
            // frame.
            AttractedPart();
        }
    }








    /// <summary>
    /// Public. Skipped after death. It tints the sprite under the current animator red, and
    /// ColorRecover restores white 0.05 s later.
    /// </summary>
    public void HurtColorChange()
    {
        if (isLife == true)
        {
            anim.GetComponent<SpriteRenderer>().color = new Color(1f, 0.49f, 0.49f);
            Invoke("ColorRecover", 0.05f);
        }
    }


    void ColorRecover()
    {
        anim.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f);
    }

    /// <summary>
    /// Fires once, when hp is exactly 0. It hides the current animator object and reassigns anim to
    /// the child "TerminatorAnim", so every later Play call targets the new animator. The 0.2 s
    /// hurt flag freezes Action9 and Action10 during the swap.
    /// </summary>
    void TerminatorPart()
    {
        if (lifeCheck.hp == 0 && isTerminatorShow == false)
        {
            isTerminatorShow = true;
            anim.gameObject.active = false;
            anim = transform.Find("TerminatorAnim").GetComponent<Animator>();
            anim.gameObject.active = true;
            isHurt = true;
            Invoke("RecoverHurtBool", 0.2f);
        }
    }

    void RecoverHurtBool()
    {
        isHurt = false;
    }

    void SignBeforeStart()
    {
        signBefore = true;
    }

    /// <summary>
    /// Combines the two passive speeds into the current horizontal velocity. For example, vx -3
    /// with left 1 and right 0 becomes -4.
    /// </summary>
    void AttractedPart()
    {
        rigi.velocity = new Vector2(rigi.velocity.x - passiveLeftMoveSpeed + passiveRightMoveSpeed, rigi.velocity.y);
    }

    /// <summary>
    /// Priority is catch, then left, then right. A caught object stops horizontally even if a
    /// direction flag is set.
    /// </summary>
    void SpecialPart()
    {
        if (isCatch == true)
        {
            rigi.velocity = new Vector2(0f, rigi.velocity.y);
        }
        else if (isLeftMove == true)
        {
            rigi.velocity = new Vector2(-moveSpeed, rigi.velocity.y);
        }
        else if (isRightMove == true)
        {
            rigi.velocity = new Vector2(moveSpeed, rigi.velocity.y);
        }
    }

    /// <summary>
    /// Keeps the pan weapon visible only on living 1005, 1006 and 1011 enemies and hides it
    /// everywhere else. The empty catch swallows the exception thrown when panWeapon is unassigned,
    /// so modes without a pan need not set it.
    /// </summary>
    void RunningCheck()
    {
        if ((actionNumber == 1005 || actionNumber == 1006 || actionNumber == 1011) && isLife == true)
        {

        }
        else
        {
            try
            {
                panWeapon.gameObject.active = false;
            }
            catch
            {

            }
        }
    }



    void Action1008GunFireCheck()
    {
        if (currentBaseState.IsName("GunShoot") == true)
        {
            float animTime = currentBaseState.normalizedTime;
        }
    }

    /// <summary>
    /// Part of an Invoke loop with Action1013sign and Action1013End. Pre opens a 0.5 s shooting
    /// window, End schedules the sign 3 s later and the next Pre 4 s later, so a full cycle is 4.5
    /// s with the sign appearing 1 s before each window.
    /// </summary>
    void Action1013Pre()
    {
        if (isShoot == false)
        {
            isShoot = true;
            sign.active = false;
            Invoke("Action1013End", 0.5f);
        }
    }

    void Action1013sign()
    {
        sign.active = true;
    }

    void Action1013End()
    {
        if (isShoot == true)
        {
            isShoot = false;
            Invoke("Action1013Pre", 4f);
            Invoke("Action1013sign", 3f);
        }
    }
    /// <summary>
    /// Walks like mode 1. The first time it stands within 1 unit (horizontally) of
    /// targetObjects[0], it adds a 1000-unit upward force. targetBool[0] latches so the jump
    /// happens once.
    /// </summary>
    void Action1014()
    {
        Action1();
        if (isOnGround == true)
        {
            if (Mathf.Abs(targetObjects[0].transform.position.x - transform.position.x) < 1f)
            {
                if (targetBool[0] == false)
                {
                    targetBool[0] = true;
                    GetComponent<Rigidbody2D>().AddForce(new Vector2(0f, 1000f));
                }
            }
        }
    }

    /// <summary>
    /// targetFloat[1] counts down to the start of shooting and targetFloat[0] to its end, 0.5 s
    /// later. For example, with 2.5 and 2.0 the sign shows from 1.0 s to 2.0 s and bullets fire
    /// from 2.0 s to 2.5 s. Then both gain _1013ShootCDTime (6), so the next window opens about 5.5
    /// s later.
    /// </summary>
    void Action1013()
    {
        if (isActive == false)
        {
            targetFloat[0] = _1013Shoot;
            targetFloat[1] = targetFloat[0] - 0.5f;
        }

        if (isActive == true)
        {
            targetFloat[1] -= 1f * Time.deltaTime;
            targetFloat[0] -= 1f * Time.deltaTime;
            if (targetFloat[1] < 1f && targetFloat[1] > 0f)
            {
                sign.active = true;
            }
            if (targetFloat[1] < 0f)
            {
                sign.active = false;
                isShoot = true;
            }
            if (targetFloat[0] < 0f)
            {
                targetFloat[0] += _1013ShootCDTime;
                targetFloat[1] += _1013ShootCDTime;
                isShoot = false;
            }
            // Shooting starts the GunShoot animation from Idle. Each shot then waits until 80% of
            // that clip has played and the 0.1 s cooldown has elapsed.
            if (isShoot == true)
            {
                shootCD -= 10f * Time.deltaTime;
                if (currentBaseState.IsName("Idle") == true)
                {
                    anim.Play("GunShoot");
                    animX.Play("GunShoot");
                }

                if (currentBaseState.IsName("GunShoot") == true && currentBaseState.normalizedTime >= 0.8f && shootCD <= 0f)
                {
                    appleAmmoGroup[appleAmmoCount].transform.rotation = new Quaternion(0f, 0f, 0f, appleAmmoGroup[appleAmmoCount].transform.rotation.w);
                    // Facing decides the side. Positive scale faces left, so the bullet appears
                    // 2.06 units to the left and gets appleScript mode 2. Negative scale places it
                    // 2.06 to the right with mode 3. Both are 0.62 below the centre.
                    if (transform.localScale.x > 0)
                    {
                        appleAmmoGroup[appleAmmoCount].transform.position = new Vector3(transform.position.x - 2.06f, transform.position.y - 0.62f, transform.position.z);
                        appleAmmoGroup[appleAmmoCount].GetComponent<appleScript>().actionNumber = 2;
                    }
                    else if (transform.localScale.x < 0)
                    {
                        appleAmmoGroup[appleAmmoCount].transform.position = new Vector3(transform.position.x + 2.06f, transform.position.y - 0.62f, transform.position.z);
                        appleAmmoGroup[appleAmmoCount].GetComponent<appleScript>().actionNumber = 3;
                    }
                    shootCD = 1f;
                    appleAmmoCount += 1;
                    specialObject[0].GetComponent<AudioSource>().Play();
                    // Wraps the pool index, so with 5 bullets the sixth shot reuses slot 0
                    // wherever it currently is.
                    if (appleAmmoCount >= appleAmmoGroup.Length)
                    {
                        appleAmmoCount = 0;
                    }
                }
            }
        }
    }



    /// <summary>
    /// Patrols between local x 166.5 and 172. It walks left until x ≤ 166.5, then freezes X and
    /// waits blackMouseActiveTime seconds. It then flips right, resets the wait to 3 s, and repeats
    /// the same at x ≥ 172. The first wait uses the inspector value.
    /// </summary>
    void Action1012()
    {
        if (isAttract == false)
        {
            if (transform.localPosition.x > 166.5f && transform.localScale.x > 0)
            {
                if (isLeftMove == true)
                {
                    rigi.velocity = new Vector2(-moveSpeed, rigi.velocity.y);
                }
            }
            else if (transform.localPosition.x <= 166.5f && transform.localScale.x > 0)
            {
                if (isLeftMove == true)
                {
                    // Freezing X holds the object in place during the pause even if something
                    // pushes it. The later FreezeRotation-only assignment releases it.
                    rigi.constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
                    blackMouseActiveTime -= 1f * Time.deltaTime;
                    if (blackMouseActiveTime <= 0f)
                    {
                        isLeftMove = false;
                        isRightMove = true;

                        rigi.constraints = RigidbodyConstraints2D.FreezeRotation;

                        blackMouseActiveTime = 3f;
                        transform.localScale = new Vector3(-1f, 1f, 1f);
                    }
                }
            }



            if (transform.localPosition.x < 172 && transform.localScale.x < 0)
            {
                if (isRightMove == true)
                {
                    rigi.velocity = new Vector2(moveSpeed, rigi.velocity.y);
                }
            }

            else if (transform.localPosition.x >= 172 && transform.localScale.x < 0)
            {
                if (isRightMove == true)
                {
                    rigi.constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
                    blackMouseActiveTime -= 1f * Time.deltaTime;
                    if (blackMouseActiveTime <= 0f)
                    {
                        isLeftMove = true;
                        isRightMove = false;

                        rigi.constraints = RigidbodyConstraints2D.FreezeRotation;

                        blackMouseActiveTime = 3f;
                        transform.localScale = new Vector3(1f, 1f, 1f);
                    }
                }
            }
        }

        // When attracted, it drops the patrol and the hurt area and dashes at dashSpeed. While its
        // vertical distance to "Nell" is at most 0.5, it turns toward that object. Otherwise it
        // keeps its last direction. GroundCheck2 still turns it at walls.
        if (isAttract == true)
        {
            GroundCheck2();
            rigi.constraints = RigidbodyConstraints2D.FreezeRotation;
            mouseHurtArea.gameObject.active = false;

            if (playerRigidbody2D.GetComponent<Nell_Script>().isLife)
            {
                if (transform.position.x <= playerRigidbody2D.transform.position.x && Mathf.Abs(transform.position.y - playerRigidbody2D.transform.position.y) <= 0.5f)
                {
                    isLeftMove = false;
                    isRightMove = true;
                }
                else if (transform.position.x > playerRigidbody2D.transform.position.x && Mathf.Abs(transform.position.y - playerRigidbody2D.transform.position.y) <= 0.5f)
                {
                    isLeftMove = true;
                    isRightMove = false;
                }

            }
            // isDash is set right before the test, so the dash block runs on every attracted
            // frame. If neither direction flag is set, velocity.x is left unchanged.
            isDash = true;
            specialObject[0].active = true;
            if (isDash == true)
            {
                if (isLeftMove == true)
                {
                    rigi.velocity = new Vector2(-dashSpeed, rigi.velocity.y);
                    transform.localScale = new Vector3(1, 1, 1);
                }
                else if (isRightMove == true && Mathf.Abs(transform.position.y - playerRigidbody2D.transform.position.y) <= 0.5f)
                {
                    rigi.velocity = new Vector2(dashSpeed, rigi.velocity.y);
                    transform.localScale = new Vector3(-1, 1, 1);
                }
                else if (isRightMove == true && Mathf.Abs(transform.position.y - playerRigidbody2D.transform.position.y) > 0.5f)
                {
                    rigi.velocity = new Vector2(dashSpeed, rigi.velocity.y);
                    transform.localScale = new Vector3(-1, 1, 1);
                }
            }
        }
    }


    /// <summary>
    /// Same patrol as Action1012. It plays Idle when grounded and not moving either way, which is
    /// the state Action6 leaves after reaching the cheese.
    /// </summary>
    void Action1011()
    {

        if (isOnGround == true)
        {
            if (isLeftMove == false && isRightMove == false)
            {
                anim.Play("Idle");
            }
        }

        if (isAttract == false)
        {
            if (transform.localPosition.x > 166.5f && transform.localScale.x > 0)
            {
                if (isLeftMove == true)
                {
                    rigi.velocity = new Vector2(-moveSpeed, rigi.velocity.y);
                }
            }
            else if (transform.localPosition.x <= 166.5f && transform.localScale.x > 0)
            {
                if (isLeftMove == true)
                {
                    rigi.constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
                    blackMouseActiveTime -= 1f * Time.deltaTime;
                    if (blackMouseActiveTime <= 0f)
                    {
                        isLeftMove = false;
                        isRightMove = true;

                        rigi.constraints = RigidbodyConstraints2D.FreezeRotation;

                        blackMouseActiveTime = 3f;
                        transform.localScale = new Vector3(-1f, 1f, 1f);
                    }
                }
            }



            if (transform.localPosition.x < 172 && transform.localScale.x < 0)
            {
                if (isRightMove == true)
                {
                    rigi.velocity = new Vector2(moveSpeed, rigi.velocity.y);
                }
            }

            else if (transform.localPosition.x >= 172 && transform.localScale.x < 0)
            {
                if (isRightMove == true)
                {
                    rigi.constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
                    blackMouseActiveTime -= 1f * Time.deltaTime;
                    if (blackMouseActiveTime <= 0f)
                    {
                        isLeftMove = true;
                        isRightMove = false;

                        rigi.constraints = RigidbodyConstraints2D.FreezeRotation;

                        blackMouseActiveTime = 3f;
                        transform.localScale = new Vector3(1f, 1f, 1f);
                    }
                }
            }
        }

        else if (isAttract == true)
        {
            // Attracted above y = 1, it runs left with the cheese sign shown. At or below 1, it
            // hands control to Action6, which homes in on cheesePosition.
            if (transform.position.y > 1f)
            {
                isLeftMove = true;
                rigi.velocity = new Vector2(-moveSpeed, rigi.velocity.y);
                cheeseSign.active = true;
            }
            else
            {
                Action6();
            }
            rigi.constraints = RigidbodyConstraints2D.FreezeRotation;
        }


    }



    /// <summary>
    /// Waits until the Nell_Script on specialObject[2] reports isGetCheese, then dashes. It dashes
    /// left until local x ≤ 135, bounces off specialObject[1]'s spring animation, and dashes right.
    /// Past local x 157 it runs a one-time finish that ends its own life.
    /// </summary>
    void Action1010()
    {
        if (isDash == true)
        {


            if (isActive == true)
            {
                specialObject[0].active = true;
                specialObject[4].active = true;
            }

            if (isDash == true)
            {
                if (transform.localScale.x > 0)
                {
                    rigi.velocity = new Vector2(-dashSpeed, rigi.velocity.y);
                }
                else if (transform.localScale.x < 0)
                {
                    rigi.velocity = new Vector2(dashSpeed, rigi.velocity.y);
                }
            }

            if (transform.localPosition.x <= 135f && transform.localScale.x > 0f)
            {
                specialObject[1].GetComponent<Animator>().Play("springMove");
                transform.localScale = new Vector3(-1f, 1f, 1f);
            }

            if (transform.localPosition.x > 157f && transform.localScale.x < 0)
            {
                if (targetBool[0] == false)
                {
                    // Both tweens take 2 s, and Destroy waits 3 s, so specialObject[3] is removed
                    // only after its move to x 117 has finished.
                    specialObject[3].transform.DOMoveX(117f, 2f).SetEase(Ease.Linear);
                    specialObject[5].transform.DOMoveY(4.8f, 2f).SetEase(Ease.Linear);



                    Destroy(specialObject[3].gameObject, 3f);

                    specialObject[0].active = false;
                    specialObject[4].active = false;

                    // DeadPart runs later in this same Update, so the death pose and collider
                    // shutdown happen on this frame.
                    lifeCheck.isLife = false;
                    targetObjects[0].GetComponent<AudioSource>().Play();
                    targetBool[0] = true;
                }
            }
        }


        else if (isDash == false)
        {
            if (specialObject[2].GetComponent<Nell_Script>().isGetCheese == true)
            {
                isDash = true;
                rigi.constraints = RigidbodyConstraints2D.FreezeRotation;
            }
        }
    }


    /// <summary>
    /// Rocket cycle gated by isShoot, which a 1008 partner switches on via Action1008End and off
    /// via Action1008Pre. The timer stops falling once at or below -4. At ≤ 0 the marker tracks the
    /// target. From -2.25 it locks in place, and at -3 a rocket fires at the marker's x.
    /// </summary>
    void Action1009()
    {
        if (isActive == true && isShoot == true)
        {
            if (blackMouseActiveTime > -4f)
            {
                blackMouseActiveTime -= 1f * Time.deltaTime;
            }

            if (blackMouseActiveTime <= 0f)
            {
                Active1004Rocket[2].active = true;

                // Between 0 and -2.25 the marker follows the target. After that it stays where it
                // was and plays the lock animation, so the rocket lands where the target was 0.75
                // s earlier.
                if (blackMouseActiveTime < 0f && blackMouseActiveTime > -2.25f)
                {
                    Active1004Rocket[2].transform.position = playerRigidbody2D.transform.position;
                    Active1004Rocket[2].GetComponent<Animator>().Play("aimTarget");
                }
                else if (blackMouseActiveTime <= -2.25f)
                {
                    Active1004Rocket[2].GetComponent<Animator>().Play("aimTargetLock");
                }

                if (blackMouseActiveTime < -1f && blackMouseActiveTime > -3f)
                {
                    Active1004Rocket[3].active = true;
                    Active1004Rocket[4].GetComponent<Animator>().Play("MissilebuttonMove");
                }
            }

            if (blackMouseActiveTime <= -3f)
            {
                Active1004Rocket[2].active = false;
                // The first two shots create new rockets from prefab [0] at height 10. From the
                // third on, rocket [1] is re-aimed instead. blackMouseActivePart counts every
                // shot.
                if (blackMouseActivePart < 2)
                {
                    GameObject.Instantiate(Active1004Rocket[0], new Vector3(Active1004Rocket[2].transform.position.x, 10f, 0f), Quaternion.identity).GetComponent<RocketSmasherVerticalScript>().SetRocket(new Vector3(Active1004Rocket[2].transform.position.x, 10f, 0f));
                    blackMouseActivePart += 1;
                }
                else if (blackMouseActivePart >= 2)
                {
                    Active1004Rocket[1].GetComponent<RocketSmasherVerticalScript>().SetRocket(new Vector3(Active1004Rocket[2].transform.position.x, 10f, 0f));
                    blackMouseActivePart += 1;
                }
                // Restarts the cycle: 2 s of waiting plus 3 s of aiming puts 5 s between rockets
                // while shooting stays allowed.
                blackMouseActiveTime = 2f;
                Active1004Rocket[3].active = false;
                Active1004Rocket[4].GetComponent<Animator>().Play("MissilebuttonIdle");
            }
        }
    }


    /// <summary>
    /// Hands the gun back and forth with the MouseScript on specialObject[1]. Pre gives this object
    /// a 3 s turn and stops the partner. End passes the turn to the partner with its timer at 1 s
    /// and schedules the next Pre 5 s later, so one full cycle is 8 s. animX fades in and out over
    /// those spans.
    /// </summary>
    void Action1008Pre()
    {
        if (isShoot == false)
        {
            isShoot = true;
            specialObject[1].GetComponent<MouseScript>().isShoot = false;
            Invoke("Action1008End", 3f);
            animX.GetComponent<SpriteRenderer>().DOFade(1f, 3f);
        }
    }

    void Action1008End()
    {
        if (isShoot == true)
        {
            isShoot = false;
            specialObject[1].GetComponent<MouseScript>().isShoot = true;
            specialObject[1].GetComponent<MouseScript>().blackMouseActiveTime = 1f;
            appleAmmoCount = 0;
            Invoke("Action1008Pre", 5f);
            animX.GetComponent<SpriteRenderer>().DOFade(0f, 5f);
        }
    }


    /// <summary>
    /// Same firing rhythm as Action1013, but it fires to the left only (mode 2) and passes -0.5 and
    /// 5 to the bullet's SetRandomSpeedY. The GunShoot animation also starts on targetObjects[0] so
    /// the extra gun part stays in step.
    /// </summary>
    void Action1008()
    {
        if (isActive == true && isShoot == true)
        {
            
            shootCD -= 10f * Time.deltaTime;
            if (currentBaseState.IsName("Idle") == true)
            {
                anim.Play("GunShoot");
                animX.Play("GunShoot");
                targetObjects[0].GetComponent<Animator>().Play("GunShoot");
            }

            if (currentBaseState.IsName("GunShoot") == true && currentBaseState.normalizedTime >= 0.8f && shootCD <= 0f)
            {
                appleAmmoGroup[appleAmmoCount].transform.position = new Vector3(transform.position.x - 2.06f, transform.position.y - 0.62f, transform.position.z);
                appleAmmoGroup[appleAmmoCount].transform.rotation = new Quaternion(0f, 0f, 0f, appleAmmoGroup[appleAmmoCount].transform.rotation.w);

                appleAmmoGroup[appleAmmoCount].GetComponent<appleScript>().SetRandomSpeedY(-0.5f, 5f);
                appleAmmoGroup[appleAmmoCount].GetComponent<appleScript>().actionNumber = 2;
                shootCD = 1f;
                appleAmmoCount += 1;
                specialObject[0].GetComponent<AudioSource>().Play();
            }
        }
    }

    /// <summary>
    /// Update calls this only after the sign delay, with isActive true, so the dash starts
    /// immediately. It follows the current facing and has no stop condition here.
    /// </summary>
    void Action1007()
    {
        rigi.constraints = RigidbodyConstraints2D.FreezeRotation;

        if (isActive == true)
        {
            isDash = true;
            specialObject[0].active = true;
        }
        

        if (isDash == true)
        {
            if (transform.localScale.x > 0)
            {
                rigi.velocity = new Vector2(-dashSpeed, rigi.velocity.y);
            }
            else if (transform.localScale.x < 0)
            {
                rigi.velocity = new Vector2(dashSpeed, rigi.velocity.y);
            }
        }
    }


    /// <summary>
    /// Serves mouseAmmoObject and counts rallies with pingpang1006Count, which OnTriggerEnter2D
    /// raises. At a count of 2 it shows a hint while the apple flies right. Above 2 it starts a
    /// one-time finale with camera shake, gamepad vibration and a falling object.
    /// </summary>
    void Action1006()
    {
        stopCD -= 1f * Time.deltaTime;

        
        try
        {
            // When something has deactivated the served object, the phase and rally count go back
            // to 0 so the next serve can start. The try swallows the exception when
            // mouseAmmoObject is unassigned.
            if (mouseAmmoObject.active == false)
            {
                blackMouseActivePart = 0;
                pingpang1006Count = 0;
                mouseAmmoObject.transform.localScale = new Vector3(1f, 1f, 1f);
            }
        }
        catch
        {

        }

        if (blackMouseActivePart == 0)
        {
            blackMouseActiveTime -= 1f * Time.deltaTime;
            // Serves after blackMouseActiveTime runs out. The object appears at this position
            // moving left at 10 units/s. blackMouseActivePart = 1 blocks another serve until the
            // object is deactivated.
            if (blackMouseActiveTime < 0f && pingpang1006Count < 2)
            {
                mouseAmmoObject.active = true;
                mouseAmmoObject.transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

                blackMouseActivePart = 1;
                blackMouseActiveTime = 3f;
                mouseAmmoObject.GetComponent<Rigidbody2D>().velocity = new Vector2(-10f, 0f);
                panWeapon.Play("PanAttack");
                anim.Play("Attack");
            }
        }

        // Needs the count at exactly 2 and the apple's parent moving right faster than 0.9
        // units/s. specialObject[2] is shown only while that parent is left of local x 186.09.
        if (pingpang1006Count == 2f && appleColl.transform.parent.GetComponent<Rigidbody2D>().velocity.x > 0.9f)
        {
            if (appleColl.transform.parent.localPosition.x < 186.09f)
            {
                specialObject[2].active = true;
            } 
            else
            {
                specialObject[2].active = false;
            }
        }
        else
        {
            specialObject[2].active = false;
        }


        // Checking specialObject[0] makes this block run once. Action1006end hides [0] again but
        // drops the count to -23, so it does not re-fire.
        if (pingpang1006Count > 2f && specialObject[0].active == false)
        {
            specialObject[0].active = true;
            try
            {
                specialObject[1].GetComponent<Mouse1006AppleScript>().enabled = true;
            }
            catch
            {

            }



            specialObject[3].GetComponent<CameraShakeCheck>().shakeTime = 999f;
            gamePadVibrateScript.Vibrate(3.55f);
            specialObject[4].GetComponent<BoxCollider2D>().enabled = false;
            specialObject[4].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;

            specialObject[4].GetComponent<Rigidbody2D>().velocity = new Vector2(0f, -10f);
            specialObject[5].active = true;
        }

        // The snapshot's normalizedTime above 1 means the Attack clip has finished at least once.
        // The pan returns to idle and a new apple contact can start another swing.
        if (currentBaseState.IsName("Attack") && currentBaseState.normalizedTime > 1)
        {
            panWeapon.Play("PanIdle");
            isPanAttac = false;
        }

        // The 1006Pre pose is started by the trigger handler. When it finishes, the special
        // animation takes over and the pan is hidden.
        if (currentBaseState.IsName("1006Pre") == true && currentBaseState.normalizedTime > 1f)
        {
            anim.Play("1006Special");
            panWeapon.gameObject.active = false;
        }
    }

    /// <summary>
    /// Public. Ends the finale and pushes the rally count to -23, so 25 more counted hits would be
    /// needed to reach 2 again, unless a deactivated served object resets it to 0 first.
    /// </summary>
    public void Action1006end()
    {
        pingpang1006Count = -23;
        isPanAttac = false;
        anim.Play("Idle");
        panWeapon.gameObject.active = false;

        specialObject[0].active = false;
    }




    /// <summary>
    /// Mode 1005 only needs to end its swing. The swing itself is started in OnTriggerEnter2D.
    /// </summary>
    void Action1005()
    {
        if (currentBaseState.IsName("Attack") && currentBaseState.normalizedTime > 1)
        {
            panWeapon.Play("PanIdle");
            isPanAttac = false;
        }
    }


    /// <summary>
    /// Two short downward foot rays at ±0.51 look for gaps, and four 20-unit side rays on
    /// playerLayer at centre height and 0.3 above look for the player. The origins come from
    /// localPosition, while Physics2D.Raycast works in world space, so they line up only when the
    /// parent adds no offset.
    /// </summary>
    void Action1003()
    {
        Vector2 position = new Vector2(transform.localPosition.x - 0.51f, transform.localPosition.y - 1.4f);
        Vector2 direction = Vector2.down * 0.1f;
        float distance = 0.15f;

        Debug.DrawRay(position, direction, Color.red);

        RaycastHit2D hit = Physics2D.Raycast(position, direction, distance, groundLayer);

        Vector2 position2 = new Vector2(transform.localPosition.x + 0.51f, transform.localPosition.y - 1.4f);
        Vector2 direction2 = Vector2.down * 0.1f;
        float distance2 = 0.15f;

        Debug.DrawRay(position2, direction2, Color.red);

        RaycastHit2D hit2 = Physics2D.Raycast(position2, direction2, distance2, groundLayer);

        Vector2 position3 = new Vector2(transform.localPosition.x - 0.3f, transform.localPosition.y);
        Vector2 direction3 = Vector2.left * 20f;
        float distance3 = 20f;

        Debug.DrawRay(position3, direction3, Color.red);

        RaycastHit2D hit3 = Physics2D.Raycast(position3, direction3, distance3, playerLayer);

        Vector2 position4 = new Vector2(transform.localPosition.x + 0.3f, transform.localPosition.y);
        Vector2 direction4 = Vector2.right * 20f;
        float distance4 = 20f;

        Debug.DrawRay(position4, direction4, Color.red);

        RaycastHit2D hit4 = Physics2D.Raycast(position4, direction4, distance4, playerLayer);

        Vector2 position5 = new Vector2(transform.localPosition.x - 0.3f, transform.localPosition.y + 0.3f);
        Vector2 direction5 = Vector2.left * 20f;
        float distance5 = 20f;

        Debug.DrawRay(position5, direction5, Color.red);

        RaycastHit2D hit5 = Physics2D.Raycast(position5, direction5, distance5, playerLayer);

        Vector2 position6 = new Vector2(transform.localPosition.x + 0.3f, transform.localPosition.y + 0.3f);
        Vector2 direction6 = Vector2.right * 20f;
        float distance6 = 20f;

        Debug.DrawRay(position6, direction6, Color.red);

        RaycastHit2D hit6 = Physics2D.Raycast(position6, direction6, distance6, playerLayer);

        // When the player is seen on an upper ray and is rising, this object copies the player's
        // vertical speed plus 0.5. When it is rising in the air without seeing the player, it
        // takes the player's vertical speed instead.
        if (playerRigidbody2D.velocity.y > 0f && (hit5.collider != null || hit6.collider != null))
        {
            rigi.velocity = new Vector2(rigi.velocity.x, playerRigidbody2D.velocity.y + 0.5f);
        }
        else if (rigi.velocity.y > 0f && isOnGround == false && hit5.collider == null && hit6.collider == null)
        {
            rigi.velocity = new Vector2(rigi.velocity.x, playerRigidbody2D.velocity.y);
        }

        // The hurt area is off while the player is seen on any side ray. It comes back only while
        // alive, so a dead object keeps the hurt area that DeadPart disabled.
        if (hit5.collider != null || hit6.collider != null || hit3.collider != null || hit4.collider != null)
        {
            mouseHurtArea.enabled = false;
        }
        else if (isLife == true)
        {
            mouseHurtArea.enabled = true;
        }

        // Jumps at 15 units/s as soon as either foot ray finds no ground, so it hops over gaps and
        // off ledges.
        if (isOnGround == true)
        {
            if (hit.collider == null || hit2.collider == null)
            {
                rigi.velocity = new Vector2(rigi.velocity.x, 15);
            }
        }

        if (isLeftMove == true)
        {
            rigi.velocity = new Vector2(-moveSpeed, rigi.velocity.y);
        }
        if (isRightMove == true)
        {
            rigi.velocity = new Vector2(moveSpeed, rigi.velocity.y);
        }
    }


    /// <summary>
    /// Re-enables the colliders and hides the speed wave once the launch from Start slows to 2
    /// units/s or less. From then on it switches to mode 1, and the next frame's Update walks it as
    /// a mode-1 enemy.
    /// </summary>
    void Active1001()
    {
        if (Active1001Done == false && rigi.velocity.y <= 2f)
        {
            Active1001Done = true;
            boxCollider2D.enabled = true;
            mouseHurtArea.enabled = true;
            speedWave.active = false;
        }

        if (Active1001Done == true)
        {
            actionNumber = 1;
        }
    }


    /// <summary>
    /// Walks, hops gaps at 16 units/s, and jumps higher (18) when grounded with the player within 5
    /// units on either side at 0.3 below centre. That later test overrides the gap jump on the same
    /// frame.
    /// </summary>
    void Active1002()
    {
        Vector2 position = new Vector2(transform.localPosition.x - 0.51f, transform.localPosition.y - 1.4f);
        Vector2 direction = Vector2.down * 0.1f;
        float distance = 0.15f;

        Debug.DrawRay(position, direction, Color.red);

        RaycastHit2D hit = Physics2D.Raycast(position, direction, distance, groundLayer);

        Vector2 position2 = new Vector2(transform.localPosition.x + 0.51f, transform.localPosition.y - 1.4f);
        Vector2 direction2 = Vector2.down * 0.1f;
        float distance2 = 0.15f;

        Debug.DrawRay(position2, direction2, Color.red);

        RaycastHit2D hit2 = Physics2D.Raycast(position2, direction2, distance2, groundLayer);

        if (isLeftMove == true)
        {
            rigi.velocity = new Vector2(-moveSpeed, rigi.velocity.y);
        }
        if (isRightMove == true)
        {
            rigi.velocity = new Vector2(moveSpeed, rigi.velocity.y);
        }
        if (isOnGround == true)
        {
            if (hit.collider == null || hit2.collider == null)
            {
                rigi.velocity = new Vector2(rigi.velocity.x, 16);
            }
        }



        Vector2 position3 = new Vector2(transform.localPosition.x - 0.3f, transform.localPosition.y - 0.3f);
        Vector2 direction3 = Vector2.left * 5f;
        float distance3 = 5f;

        Debug.DrawRay(position3, direction3, Color.red);

        RaycastHit2D hit3 = Physics2D.Raycast(position3, direction3, distance3, playerLayer);

        Vector2 position4 = new Vector2(transform.localPosition.x + 0.3f, transform.localPosition.y - 0.3f);
        Vector2 direction4 = Vector2.right * 5f;
        float distance4 = 5f;

        Debug.DrawRay(position4, direction4, Color.red);

        RaycastHit2D hit4 = Physics2D.Raycast(position4, direction4, distance4, playerLayer);
        if (isOnGround == true)
        {
            if (hit3.collider != null || hit4.collider != null)
            {
                rigi.velocity = new Vector2(rigi.velocity.x, 18);
            }
        }
    }





    /// <summary>
    /// Like Action1009, but without the isShoot gate, with a shorter cycle, and with the marker
    /// following the target for the whole aim phase. The timer stops falling at -2, the warning
    /// shows between -1 and -2, and a rocket fires at ≤ -2. Resetting to 2 gives 4 s between
    /// rockets.
    /// </summary>
    void Active1004()
    {

        if (blackMouseActiveTime > -2)
        {
            blackMouseActiveTime -= 1f * Time.deltaTime;
        }

        if (blackMouseActiveTime <= 0f)
        {
            Active1004Rocket[2].active = true;
            Active1004Rocket[2].transform.position = playerRigidbody2D.transform.position;
            if (blackMouseActiveTime < -1f && blackMouseActiveTime > -2f)
            {
                Active1004Rocket[3].active = true;
                Active1004Rocket[4].GetComponent<Animator>().Play("MissilebuttonMove");
            }
        }


        if (blackMouseActiveTime <= -2f)
        {
            Active1004Rocket[2].active = false;
            if (blackMouseActivePart < 2)
            {
                GameObject.Instantiate(Active1004Rocket[0], new Vector3(Active1004Rocket[2].transform.position.x, 10f, 0f), Quaternion.identity).GetComponent<RocketSmasherVerticalScript>().SetRocket(new Vector3(Active1004Rocket[2].transform.position.x, 10f, 0f));
                blackMouseActivePart += 1;
            }
            else if (blackMouseActivePart >= 2)
            {
                // From the third shot on, the reused rocket is aimed at the target's current x
                // rather than the marker's x.
                Active1004Rocket[1].GetComponent<RocketSmasherVerticalScript>().SetRocket(new Vector3(playerRigidbody2D.transform.position.x, 10f, 0f));
                blackMouseActivePart += 1;
            }
            blackMouseActiveTime = 2f;
            Active1004Rocket[3].active = false;
            Active1004Rocket[4].GetComponent<Animator>().Play("MissilebuttonIdle");
        }
    }




    /// <summary>
    /// Turns a lost life (lifeCheck.isLife false) into the death pose: X locked, colliders off,
    /// Defeat played, a 400-unit upward kick, and isLife cleared so Update stops. Fat objects skip
    /// the second block and die through Action_1 instead.
    /// </summary>
    void DeadPart()
    {
        if (isLife == true)
        {
            if (lifeCheck.isLife == false && actionNumber == -4)
            {
                rigi.constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
                deadArea.enabled = false;
                mouseHurtArea.enabled = false;
                boxCollider2D.enabled = false;
                anim.Play("Defeat");

                isLife = false;

                // Mode -4 may have been enlarged or mirrored, so its scale returns to (1, 1, 1)
                // before the defeat animation.
                transform.localScale = new Vector3(1f, 1f, 1f);
                rigi.velocity = new Vector2(0f, 0f);
                rigi.AddForce(new Vector2(rigi.velocity.x, 400f));
            }

            if (lifeCheck.isLife == false && isFat == false)
            {
                rigi.constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
                deadArea.enabled = false;
                mouseHurtArea.enabled = false;
                boxCollider2D.enabled = false;
                anim.Play("Defeat");

                isLife = false;
                rigi.velocity = new Vector2(0f, 0f);
                // Velocity was just zeroed, so the force's x part is 0 and the kick is purely
                // upward.
                rigi.AddForce(new Vector2(rigi.velocity.x, 400f));

                if (actionNumber == 1007)
                {
                    specialObject[0].active = false;
                }

                // A dying 1008 hides its gun parts and releases targetObjects[1] from its parent,
                // throwing it up and to the left. Destroying the pool removes every pooled bullet
                // parented under it in Start.
                if (actionNumber == 1008)
                {
                    animX.gameObject.active = false;
                    targetObjects[0].active = false;
                    targetObjects[1].active = true;
                    targetObjects[1].transform.parent = null;
                    targetObjects[1].GetComponent<Rigidbody2D>().velocity = new Vector2(-4.5f, 5f);
                    Destroy(appleAmmoPool);
                }

                if (actionNumber == 1011)
                {
                    specialObject[0].transform.parent = null;
                    specialObject[0].active = true;
                    panWeapon.gameObject.active = false;
                }
            }

        }
    }




    /// <summary>
    /// Airborne above +1 units/s plays JumpUp. Below -1 it plays JumpDown, or Dash while dashing.
    /// Between -1 and 1 the current clip is left alone. On the ground it picks Run, Dash, Attack,
    /// Idle, Hurt, FatDrop, Defeat or Bless from the flags.
    /// </summary>
    void AnimePart()
    {
        if (isOnGround == false)
        {
            if (rigi.velocity.y > 1)
            {
                if (isFat == false)
                {
                    anim.Play("JumpUp");

                    if (isGrenade == true)
                    {
                        grenadeAnim.Play("JumpUp");
                    }
                }
                else if (isFat == true)
                {
                    anim.Play("FatDrop");
                }
            }
            else if (rigi.velocity.y < -1)
            {
                if (isFat == false)
                {
                    if (isDash == false)
                    {
                        anim.Play("JumpDown");
                        if (isGrenade == true)
                        {
                            grenadeAnim.Play("JumpDown");
                        }
                    }
                    else if (isDash == true)
                    {
                        anim.Play("Dash");
                    }
                }
                else if (isFat == true)
                {
                    anim.Play("FatDrop");
                }
            }
        }


        if (isOnGround == true)
        {
            // Counts as moving when |vx| beats the passive right speed, or beats the passive left
            // speed while not caught. For example, with right 2 and left 0, vx 1.5 still counts
            // through the second test.
            if ((Mathf.Abs(rigi.velocity.x)) > (0 + passiveRightMoveSpeed) || ((Mathf.Abs(rigi.velocity.x)) > (0 + passiveLeftMoveSpeed) && isCatch == false))
            {
                // Run is played only with a direction flag set and not hurt. Otherwise a grounded
                // mover keeps its current clip.
                if (isDash == false && isAttack == false && isCanMove == true)
                {
                    if (isFat == false)
                    {
                        if (isLeftMove == true || isRightMove == true)
                        {
                            if (isHurt == false)
                            {
                                anim.Play("Run");
                                if (isGrenade == true)
                                {
                                    grenadeAnim.Play("Run");
                                }

                                try
                                {
                                    if (panWeapon != null)
                                    {
                                        panWeapon.gameObject.active = false;
                                    }
                                }
                                catch
                                {

                                }
                            }
                        }
                    }
                    else if (isFat == true)
                    {
                        anim.Play("FatDrop");
                    }
                }
                else if (isDash == true)
                {
                    anim.Play("Dash");
                }
            }
            else if (isPanAttac == false)
            {
                // Mode -2 plays Bless whenever it stands still on the ground. BlessPart also plays
                // it every frame.
                if (actionNumber != -2)
                {
                    if (isAttack == true)
                    {
                        anim.Play("Attack");
                        if (isGrenade == true)
                        {
                            grenadeAnim.Play("Attack");
                        }

                    }

                    // Idle or Hurt is forced only when no other pose is active: shoot, catch,
                    // attack, terminator shot or fat. Idle also shows the pan weapon, which
                    // RunningCheck hides again later this frame for modes other than 1005, 1006
                    // and 1011.
                    if (isFat == false && isShoot == false && isCatch == false && isAttack == false && isTerminatorShoot == false)
                    {

                        if (isHurt == false)
                        {
                            anim.Play("Idle");
                        }
                        else if (isHurt == true)
                        {
                            anim.Play("Hurt");
                        }


                        if (actionNumber == 1008)
                        {
                            targetObjects[0].GetComponent<Animator>().Play("Idle");
                        }


                        if (isGrenade == true)
                        {
                            grenadeAnim.Play("Idle");
                        }

                        if (actionNumber == 1008)
                        {
                            animX.Play("Idle");
                        }

                        try
                        {
                            
                            if (panWeapon != null)
                            {
                                panWeapon.gameObject.active = true;
                            }
                        }
                        catch
                        {

                        }
                    }
                    else
                    {
                        if (isFat == true)
                        {
                            anim.Play("FatDrop");
                        }
                        else if (isCatch == true)
                        {
                            anim.Play("Defeat");
                            if (isGrenade == true)
                            {
                                grenadeAnim.Play("Defeat");
                            }
                        }
                    }
                }
                else
                {
                    anim.Play("Bless");
                }
            }
        }
    }

    void BlessPart()
    {
        anim.Play("Bless");
    }


    /// <summary>
    /// Moves with the direction flags and keeps deadArea off for mode -1. Mode -4 leaves deadArea
    /// enabled.
    /// </summary>
    void LifePart()
    {
        if (isLeftMove == true)
        {
            rigi.velocity = new Vector2(-moveSpeed, rigi.velocity.y);
        }
        if (isRightMove == true)
        {
            rigi.velocity = new Vector2(moveSpeed, rigi.velocity.y);
        }

        if (actionNumber != -4)
        {
            deadArea.enabled = false;
        }
        
    }

    /// <summary>
    /// Runs every frame while fat: holds FatDrop at double scale and keeps deadArea on. The try
    /// swallows the exception when specialObject has no element 0. Falling below y = -10 ends the
    /// life directly, because DeadPart skips fat objects.
    /// </summary>
    void Action_1()
    {
        anim.Play("FatDrop");
        transform.localScale = new Vector3(2f, 2f, 2f);
        try
        {
            specialObject[0].active = true;
        }
        catch
        {

        }
        deadArea.enabled = true;
        if (transform.position.y < -10f)
        {
            isLife = false;
        }
    }
    /// <summary>
    /// Walks unless hurt or mid-shot, when horizontal speed is held at 0. After the terminator swap
    /// it fires every 5 s while targetObjects[1]'s attack area is active.
    /// </summary>
    void Action9()
    {
        if (isHurt == false && isTerminatorShoot == false)
        {
            if (isLeftMove == true)
            {
                rigi.velocity = new Vector2(-moveSpeed, rigi.velocity.y);
            }
            if (isRightMove == true)
            {
                rigi.velocity = new Vector2(moveSpeed, rigi.velocity.y);
            }
        }
        else if (isHurt == true || isTerminatorShoot == true)
        {
            rigi.velocity = new Vector2(0f, rigi.velocity.y);
        }

        if (isTerminatorShow == true && isHurt == false)
        {
            terminatorShootCD -= 1f * Time.deltaTime;
            if (terminatorShootCD < 0f && isTerminatorShoot == false && targetObjects[1].GetComponent<TerminatorAttackAreaScript>().isActive == true)
            {
                terminatorShootCD = 5f;
                isTerminatorShoot = true;
                anim.Play("AttackPre");
            }
        }

        if (currentBaseState.IsName("AttackPre") && currentBaseState.normalizedTime > 1)
        {
            anim.Play("Attacked");
            // Spawns the shot 3 units ahead in the facing direction: scale 1 faces left, so x - 3.
            // The copy gets the same scale so it faces the same way.
            GameObject go = GameObject.Instantiate(targetObjects[0], new Vector3(transform.position.x - 3f * transform.localScale.x, transform.position.y, transform.position.z), Quaternion.identity);
            go.active = true;
            go.transform.localScale = transform.localScale;
        }

        if (currentBaseState.IsName("Attacked") && currentBaseState.normalizedTime > 1)
        {
            isTerminatorShoot = false;
        }
    }

    /// <summary>
    /// Mode 9's behaviour plus edge turning. While not rising (vy ≤ 0.05) and grounded, a missing
    /// floor under the leading foot at ±0.51 turns it around. When hurt, a one-time 500-unit shove
    /// pushes it away from its facing side. targetBool[0] latches that shove.
    /// </summary>
    void Action10()
    {
        if (isHurt == false && isTerminatorShoot == false)
        {
            if (isLeftMove == true)
            {
                rigi.velocity = new Vector2(-moveSpeed, rigi.velocity.y);
            }
            if (isRightMove == true)
            {
                rigi.velocity = new Vector2(moveSpeed, rigi.velocity.y);
            }

            Vector2 position = new Vector2(transform.localPosition.x - 0.51f, transform.localPosition.y - 1.4f);
            Vector2 direction = Vector2.down * 0.2f;
            float distance = 0.2f;

            Debug.DrawRay(position, direction, Color.red);

            RaycastHit2D hit = Physics2D.Raycast(position, direction, distance, groundLayer);

            Vector2 position2 = new Vector2(transform.localPosition.x + 0.51f, transform.localPosition.y - 1.4f);
            Vector2 direction2 = Vector2.down * 0.2f;
            float distance2 = 0.2f;

            Debug.DrawRay(position2, direction2, Color.red);

            RaycastHit2D hit2 = Physics2D.Raycast(position2, direction2, distance2, groundLayer);
            if (rigi.velocity.y <= 0.05f)
            {
                if (hit.collider == null && isOnGround == true && isLeftMove == true)
                {
                    isLeftMove = false;
                    isRightMove = true;
                    transform.localScale = new Vector3(-1f, 1f, 1f);
                }
                if (hit2.collider == null && isOnGround == true && isRightMove == true)
                {
                    isRightMove = false;
                    isLeftMove = true;
                    transform.localScale = new Vector3(1f, 1f, 1f);
                }
            }
        }
        else if (isTerminatorShoot == true)
        {
            rigi.velocity = new Vector2(0f, rigi.velocity.y);
        }
        else if (isHurt == true)
        {

            if (transform.localScale.x > 0 && isHurt == true)
            {
                if (targetBool[0] == false)
                {
                    targetBool[0] = true;
                    rigi.velocity = new Vector2(0f, rigi.velocity.y);
                    // Positive scale faces left, so the shove goes right (+500). A right-facing
                    // object is pushed left.
                    rigi.AddForce(new Vector2(500f, rigi.velocity.y));
                }
            }
            else if (transform.localScale.x < 0 && isHurt == true)
            {
                if (targetBool[0] == false)
                {
                    targetBool[0] = true;
                    rigi.velocity = new Vector2(0f, rigi.velocity.y);
                    rigi.AddForce(new Vector2(-500f, rigi.velocity.y));
                }
            }
        }


        if (isTerminatorShow == true && isHurt == false)
        {
            terminatorShootCD -= 1f * Time.deltaTime;
            if (terminatorShootCD < 0f && isTerminatorShoot == false && targetObjects[1].GetComponent<TerminatorAttackAreaScript>().isActive == true)
            {
                terminatorShootCD = 5f;
                isTerminatorShoot = true;
                anim.Play("AttackPre");
            }
        }

        if (currentBaseState.IsName("AttackPre") && currentBaseState.normalizedTime > 1)
        {
            anim.Play("Attacked");
            GameObject go = GameObject.Instantiate(targetObjects[0], new Vector3(transform.position.x - 3f * transform.localScale.x, transform.position.y, transform.position.z), Quaternion.identity);
            go.active = true;
            go.transform.localScale = transform.localScale;
        }

        if (currentBaseState.IsName("Attacked") && currentBaseState.normalizedTime > 1)
        {
            isTerminatorShoot = false;   
        }
    }

    /// <summary>
    /// Plain walker. If both flags are set, the second assignment wins and it moves right.
    /// </summary>
    void Action1()
    {
        if (isLeftMove == true)
        {
            rigi.velocity = new Vector2(-moveSpeed, rigi.velocity.y);
        }
        if (isRightMove == true)
        {
            rigi.velocity = new Vector2(moveSpeed, rigi.velocity.y);
        }

    }

    /// <summary>
    /// Walks and turns back at ledges. The 0.2-unit foot rays run only when not rising, so a jump
    /// does not flip it in mid-air.
    /// </summary>
    void Action2()
    {
        if (isLeftMove == true)
        {
            rigi.velocity = new Vector2(-moveSpeed, rigi.velocity.y);
        }
        if (isRightMove == true)
        {
            rigi.velocity = new Vector2(moveSpeed, rigi.velocity.y);
        }


        Vector2 position = new Vector2(transform.localPosition.x - 0.51f, transform.localPosition.y - 1.4f);
        Vector2 direction = Vector2.down * 0.2f;
        float distance = 0.2f;

        Debug.DrawRay(position, direction, Color.red);

        RaycastHit2D hit = Physics2D.Raycast(position, direction, distance, groundLayer);

        Vector2 position2 = new Vector2(transform.localPosition.x + 0.51f, transform.localPosition.y - 1.4f);
        Vector2 direction2 = Vector2.down * 0.2f;
        float distance2 = 0.2f;

        Debug.DrawRay(position2, direction2, Color.red);

        RaycastHit2D hit2 = Physics2D.Raycast(position2, direction2, distance2, groundLayer);
        if(rigi.velocity.y <= 0.05f)
        {
            if (hit.collider == null && isOnGround == true && isLeftMove == true)
            {
                isLeftMove = false;
                isRightMove = true;
                transform.localScale = new Vector3(-1f, 1f, 1f);
            }
            if (hit2.collider == null && isOnGround == true && isRightMove == true)
            {
                isRightMove = false;
                isLeftMove = true;
                transform.localScale = new Vector3(1f, 1f, 1f);
            }
        }
    }

    /// <summary>
    /// Walks and jumps (15 units/s) as soon as either 0.15-unit foot ray misses ground while
    /// grounded.
    /// </summary>
    void Action3()
    {
        if (isLeftMove == true)
        {
            rigi.velocity = new Vector2(-moveSpeed, rigi.velocity.y);
        }
        if (isRightMove == true)
        {
            rigi.velocity = new Vector2(moveSpeed, rigi.velocity.y);
        }




        Vector2 position = new Vector2(transform.localPosition.x - 0.51f, transform.localPosition.y - 1.4f);
        Vector2 direction = Vector2.down * 0.1f;
        float distance = 0.15f;

        Debug.DrawRay(position, direction, Color.red);

        RaycastHit2D hit = Physics2D.Raycast(position, direction, distance, groundLayer);

        Vector2 position2 = new Vector2(transform.localPosition.x + 0.51f, transform.localPosition.y - 1.4f);
        Vector2 direction2 = Vector2.down * 0.1f;
        float distance2 = 0.15f;

        Debug.DrawRay(position2, direction2, Color.red);

        RaycastHit2D hit2 = Physics2D.Raycast(position2, direction2, distance2, groundLayer);
        if (isOnGround == true)
        {
            if (hit.collider == null || hit2.collider == null)
            {
                rigi.velocity = new Vector2(rigi.velocity.x, 15);
            }
        }


    }

    /// <summary>
    /// Jumps at gaps and at walls within 1 unit at 0.3 below centre. The direction speed is applied
    /// only when neither wall ray hits, so near a wall velocity.x is left to physics.
    /// </summary>
    void Action4()
    {
        Vector2 position = new Vector2(transform.localPosition.x - 0.51f, transform.localPosition.y - 1.4f);
        Vector2 direction = Vector2.down * 0.1f;
        float distance = 0.15f;

        Debug.DrawRay(position, direction, Color.red);

        RaycastHit2D hit = Physics2D.Raycast(position, direction, distance, groundLayer);

        Vector2 position2 = new Vector2(transform.localPosition.x + 0.51f, transform.localPosition.y - 1.4f);
        Vector2 direction2 = Vector2.down * 0.1f;
        float distance2 = 0.15f;

        Debug.DrawRay(position2, direction2, Color.red);

        RaycastHit2D hit2 = Physics2D.Raycast(position2, direction2, distance2, groundLayer);

        if (isOnGround == true)
        {
            if (hit.collider == null || hit2.collider == null)
            {
                rigi.velocity = new Vector2(rigi.velocity.x, 15);
            }
        }



        Vector2 position3 = new Vector2(transform.localPosition.x - 0.3f, transform.localPosition.y - 0.3f);
        Vector2 direction3 = Vector2.left * 1f;
        float distance3 = 1f;

        Debug.DrawRay(position3, direction3, Color.red);

        RaycastHit2D hit3 = Physics2D.Raycast(position3, direction3, distance3, groundLayer);

        Vector2 position4 = new Vector2(transform.localPosition.x + 0.3f, transform.localPosition.y - 0.3f);
        Vector2 direction4 = Vector2.right * 1f;
        float distance4 = 1f;

        Debug.DrawRay(position4, direction4, Color.red);

        RaycastHit2D hit4 = Physics2D.Raycast(position4, direction4, distance4, groundLayer);
        if (isOnGround == true)
        {
            if (hit3.collider != null || hit4.collider != null)
            {
                rigi.velocity = new Vector2(rigi.velocity.x, 15);
            }
        }
        if (hit3.collider == null && hit4.collider == null)
        {
            if (isLeftMove == true)
            {
                rigi.velocity = new Vector2(-moveSpeed, rigi.velocity.y);
            }
            if (isRightMove == true)
            {
                rigi.velocity = new Vector2(moveSpeed, rigi.velocity.y);
            }
        }
    }

    /// <summary>
    /// Jumps in place with a 1000-unit upward force each time JumpTime runs out, about every 3.3 s.
    /// </summary>
    void Action5()
    {
        JumpTime -= 0.3f * Time.deltaTime;
        if (JumpTime < 0f)
        {
            JumpTime = 1f;
            rigi.AddForce(new Vector2(rigi.velocity.x, 1000f));
        }
    }

    /// <summary>
    /// Walks toward cheesePosition, stopping within 0.1 units on x and hiding the cheese sign
    /// there. Upward 3-unit rays 1 unit to each side detect ground ahead. When one is found on the
    /// facing side while grounded and not above the cheese, it jumps, then waits JumpTime 0.2
    /// (about 0.67 s at 0.3/s) before jumping again.
    /// </summary>
    void Action6()
    {
        JumpTime -= 0.3f * Time.deltaTime;
        if (transform.position.x > cheesePosition.x && Mathf.Abs(transform.position.x - cheesePosition.x) > 0.1f) {
            isLeftMove = true;
            isRightMove = false;
            transform.localScale = new Vector3(1f, 1f, 1f);
            cheeseSign.active = true;
        }
        else if (transform.position.x < cheesePosition.x && Mathf.Abs(transform.position.x - cheesePosition.x) > 0.1f)
        {
            isLeftMove = false;
            isRightMove = true;
            transform.localScale = new Vector3(-1f, 1f, 1f);
            cheeseSign.active = true;
        }

        if (Mathf.Abs(transform.position.x - cheesePosition.x) < 0.1f)
        {
            isLeftMove = false;
            isRightMove = false;
            rigi.velocity = new Vector2(0f, rigi.velocity.y);
            cheeseSign.active = false;
        }

        if (isLeftMove == true)
        {
            rigi.velocity = new Vector2(-moveSpeed, rigi.velocity.y);
        }
        if (isRightMove == true)
        {
            rigi.velocity = new Vector2(moveSpeed, rigi.velocity.y);
        }


        Vector2 position3 = new Vector2(transform.localPosition.x - 1f, transform.localPosition.y + 0f);
        Vector2 direction3 = Vector2.up * 3f;
        float distance3 = 3f;

        Debug.DrawRay(position3, direction3, Color.green);

        RaycastHit2D hit3 = Physics2D.Raycast(position3, direction3, distance3, groundLayer);

        Vector2 position4 = new Vector2(transform.localPosition.x + 1f, transform.localPosition.y + 0f);
        Vector2 direction4 = Vector2.up * 3f;
        float distance4 = 3f;

        Debug.DrawRay(position4, direction4, Color.green);

        RaycastHit2D hit4 = Physics2D.Raycast(position4, direction4, distance4, groundLayer);
        // Uses scale ≥ 1 rather than > 0, so enlarged objects (scale 2) still count as facing
        // left.
        if (hit3.collider != null && transform.localScale.x >= 1f && transform.position.y <= cheesePosition.y && isOnGround == true && JumpTime < 0f)
        {
            JumpTime = 0.2f;
            rigi.AddForce(new Vector2(rigi.velocity.x, 1000f));
        }
        if (hit4.collider != null && transform.localScale.x <= -1f && transform.position.y <= cheesePosition.y && isOnGround == true && JumpTime < 0f)
        {
            JumpTime = 0.2f;
            rigi.AddForce(new Vector2(rigi.velocity.x, 1000f));
        }
    }

    /// <summary>
    /// Faces and walks toward "Nell" every frame, then counts down a throw timer. The sign shows in
    /// the last second. A throw starts when the timer is out, the target is less than 4.5 units
    /// above, within 10 units on x, and on the side it faces. X stays frozen until the Attack clip
    /// ends.
    /// </summary>
    void Action7()
    {
        if (transform.position.x < playerRigidbody2D.transform.position.x)
        {
            isRightMove = true;
            isLeftMove = false;
            transform.localScale = new Vector3(-1f, 1f, 1f);
        }
        else
        {
            isRightMove = false;
            isLeftMove = true;
            transform.localScale = new Vector3(1f, 1f, 1f);
        }
        if (isLeftMove == true && isCanMove == true)
        {
            rigi.velocity = new Vector2(-moveSpeed, rigi.velocity.y);
        }

        if (isRightMove == true && isCanMove == true)
        {
            rigi.velocity = new Vector2(moveSpeed, rigi.velocity.y);

        }

        blackMouseActiveTime -= 1f * Time.deltaTime;


        if (isCanAttack == true)
        {
            if (blackMouseActiveTime <= 1f && blackMouseActiveTime > 0f)
            {
                sign.active = true;
            }

            if (blackMouseActiveTime <= 0f && (transform.position.y + 4.5f - playerRigidbody2D.transform.position.y) > 0 && Mathf.Abs(transform.position.x - playerRigidbody2D.transform.position.x) < 10f)
            {
                if ((isLeftMove == true && transform.position.x - playerRigidbody2D.transform.position.x > 0) || (isRightMove == true && transform.position.x - playerRigidbody2D.transform.position.x < 0))
                {
                    sign.active = false;
                    // The 8 s reset is the gap between throws, measured from the start of each
                    // throw.
                    blackMouseActiveTime = 8f;
                    isAttack = true;
                    rigi.constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
                }
            }

            if (currentBaseState.IsName("Attack") == true && currentBaseState.normalizedTime > 0.5f && currentBaseState.normalizedTime < 0.9f && isThrow == false)
            {
                // The projectile starts 1 unit ahead and 0.5 below. Its upward speed grows with
                // distance: 8 units away gives 6 units/s. A 1.5 s DOTween move carries it to the
                // target's x at release.
                GameObject go = GameObject.Instantiate(appleAmmoGroup[0], new Vector3(transform.position.x - transform.localScale.x, transform.position.y - 0.5f, 0f), Quaternion.identity);
                go.GetComponent<Rigidbody2D>().velocity = new Vector2(0f, Mathf.Abs(transform.position.x - playerRigidbody2D.transform.position.x) * 0.75f);
                go.transform.DOMoveX(playerRigidbody2D.transform.position.x, 1.5f);
                isThrow = true;
            }
            if (currentBaseState.IsName("Attack") == true && currentBaseState.normalizedTime > 1)
            {
                isAttack = false;
                isThrow = false;
                anim.Play("Idle");
                rigi.constraints = RigidbodyConstraints2D.FreezeRotation;
            }
        }
    }

    /// <summary>
    /// Like Action7, but it does not turn toward the target itself; only GroundCheck2 turns it at
    /// walls. It throws a straight shot from 0.4 above centre, with appleScript mode 3 when facing
    /// right and 2 when facing left. The throw window opens at 45% of the Attack clip.
    /// </summary>
    void Action8()
    {
        if (isLeftMove == true && isCanMove == true)
        {
            rigi.velocity = new Vector2(-moveSpeed, rigi.velocity.y);
        }

        if (isRightMove == true && isCanMove == true)
        {
            rigi.velocity = new Vector2(moveSpeed, rigi.velocity.y);

        }

        blackMouseActiveTime -= 1f * Time.deltaTime;

        if (blackMouseActiveTime > 0f && blackMouseActiveTime <= 1f)
        {
            sign.active = true;
        }

        if (blackMouseActiveTime <= 0f && (transform.position.y + 4.5f - playerRigidbody2D.transform.position.y) > 0 && Mathf.Abs(transform.position.x - playerRigidbody2D.transform.position.x) < 10f)
        {
            if ((isLeftMove == true && transform.position.x - playerRigidbody2D.transform.position.x > 0) || (isRightMove == true && transform.position.x - playerRigidbody2D.transform.position.x < 0))
            {
                sign.active = false;
                blackMouseActiveTime = 8f;
                isAttack = true;
                rigi.constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
            }
        }

        if (currentBaseState.IsName("Attack") == true && currentBaseState.normalizedTime > 0.45f && currentBaseState.normalizedTime < 0.9f && isThrow == false)
        {
            GameObject go = GameObject.Instantiate(appleAmmoGroup[0], new Vector3(transform.position.x - transform.localScale.x, transform.position.y + 0.4f, 0f), Quaternion.identity);
            if (transform.localScale.x < 0)
            {
                go.GetComponent<appleScript>().actionNumber = 3;
            }
            else if (transform.localScale.x > 0)
            {
                go.GetComponent<appleScript>().actionNumber = 2;
            }
            isThrow = true;
        }
        if (currentBaseState.IsName("Attack") == true && currentBaseState.normalizedTime > 1)
        {
            isAttack = false;
            isThrow = false;
            anim.Play("Idle");
            rigi.constraints = RigidbodyConstraints2D.FreezeRotation;
        }



    }

    /// <summary>
    /// Turns the walker when a 0.6-unit horizontal ray from ±0.4 at 0.7 below centre hits
    /// groundLayer on the side it is moving toward. This uses world position, unlike the
    /// local-position rays in the Action methods.
    /// </summary>
    void GroundCheck2()
    {
        Vector2 position = new Vector2(transform.position.x - 0.4f, transform.position.y - 0.7f);
        Vector2 direction = Vector2.left * 0.6f;
        float distance = 0.6f;

        Debug.DrawRay(position, direction, Color.red);

        RaycastHit2D hit = Physics2D.Raycast(position, direction, distance, groundLayer);



        Vector2 position2 = new Vector2(transform.position.x + 0.4f, transform.position.y - 0.7f);
        Vector2 direction2 = Vector2.right * 0.6f;
        float distance2 = 0.6f;


        Debug.DrawRay(position2, direction2, Color.red);



        RaycastHit2D hit2 = Physics2D.Raycast(position2, direction2, distance2, groundLayer);


        if (hit.collider != null && isLeftMove == true)
        {
            isLeftMove = false;
            isRightMove = true;
            transform.localScale = new Vector3(-1f, 1f, 1f);
        }
        if (hit2.collider != null && isRightMove == true)
        {
            isRightMove = false;
            isLeftMove = true;
            transform.localScale = new Vector3(1f, 1f, 1f);
        }
    }

    /// <summary>
    /// Grounded when any of three 0.15-unit downward rays at the centre and ±0.475, starting 1.4
    /// below centre, hits groundLayer. Standing with only one edge over a ledge still counts as
    /// grounded.
    /// </summary>
    void GroundCheck()
    {
        Vector2 position = new Vector2(transform.position.x - 0.4f, transform.position.y + 1.4f);
        Vector2 direction = Vector2.up * 0.1f;

        Debug.DrawRay(position, direction, Color.red);

        Vector2 position3 = new Vector2(transform.position.x, transform.position.y - 1.4f);
        Vector2 direction3 = Vector2.down * 0.15f;
        float distance3 = 0.15f;

        Debug.DrawRay(position3, direction3, Color.red);

        RaycastHit2D hit3 = Physics2D.Raycast(position3, direction3, distance3, groundLayer);

        Vector2 position4 = new Vector2(transform.position.x - 0.475f, transform.position.y - 1.4f);
        Vector2 direction4 = Vector2.down * 0.15f;
        float distance4 = 0.15f;

        Debug.DrawRay(position4, direction4, Color.red);

        RaycastHit2D hit4 = Physics2D.Raycast(position4, direction4, distance4, groundLayer);

        Vector2 position5 = new Vector2(transform.position.x + 0.475f, transform.position.y - 1.4f);
        Vector2 direction5 = Vector2.down * 0.15f;
        float distance5 = 0.15f;

        Debug.DrawRay(position5, direction5, Color.red);

        RaycastHit2D hit5 = Physics2D.Raycast(position5, direction5, distance5, groundLayer);



        if (hit3.collider == null && hit4.collider == null && hit5.collider == null)
        {
            isOnGround = false;
        }
        else if (hit3.collider != null || hit4.collider != null || hit5.collider != null)
        {
            isOnGround = true;
        }
    }


    /// <summary>
    /// Only mode 1013 goes dormant on leaving the activation zone. Every other mode stays active
    /// once activated.
    /// </summary>
    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.transform.name == "IsEnemyActiveZone")
        {
            if (actionNumber == 1013)
            {
                isActive = false;
            }
        }
    }

    /// <summary>
    /// Compares the other collider's object name exactly, so renamed or "(Clone)" copies do not
    /// match, except where floatCubeEffect lists its clone name explicitly.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.transform.name == "IsEnemyActiveZone")
        {
            if (actionNumber == 1008)
            {
                // The isActive guard makes the 1.5 s delayed start of the 1008/partner gun cycle
                // happen only on first entry.
                if (isActive == false)
                {
                    try
                    {
                        sign.active = true;
                    }
                    catch
                    {

                    }

                    Invoke("Action1008Pre", 1.5f);
                    isActive = true;
                }
            }

            if (actionNumber == 1013)
            {
                if (isActive == false)
                {
                    isActive = true;
                }
            }
            // Activates every mode on entry, including those already handled above.
            isActive = true;
        }

        if (collision.transform.name == "FireBall")
        {
            lifeCheck.isLife = false;
        }


        if (collision.transform.name == "appleCheck")
        {
            if (actionNumber == 1005 || actionNumber == 1006)
            {
                isPanAttac = true;
                appleColl = collision;
                // && binds tighter than ||, so mode 1005 always swings and rebounds, while 1006
                // does so only while the count is below 2. At 2 or more, 1006 takes the else
                // branch instead.
                if (actionNumber == 1005 || actionNumber == 1006 && pingpang1006Count < 2f)
                {
                    panWeapon.Play("PanAttack");
                    anim.Play("Attack");
                    Invoke("ReboundApple", 0.1f);
                }
                else
                {
                    // Stops the apple dead, adds one to the count and starts the 1006Pre pose. The
                    // test below then sees zero velocity, so this contact is not counted twice.
                    appleColl.transform.parent.GetComponent<Rigidbody2D>().velocity = new Vector2(0f, 0f);
                    pingpang1006Count += 1;
                    panWeapon.Play("1006PrePan");
                    anim.Play("1006Pre");
                }

                // Counts a rally hit only when the apple is moving right and stopCD has run out.
                // For example, with count 1 and stopCD -0.1 the count becomes 2 and stopCD 0.3,
                // and a second contact within 0.3 s adds nothing.
                if (actionNumber == 1006 && appleColl.transform.parent.GetComponent<Rigidbody2D>().velocity.x > 0f)
                {
                    if (stopCD < 0f)
                    {
                        stopCD = 0.3f;
                        pingpang1006Count += 1;
                        Debug.Log(pingpang1006Count);
                    }
                }
            }
        }


        if (collision.gameObject.name == "floatCubeEffect" || collision.gameObject.name == "floatCubeEffect(Clone)")
        {
            // Launches the object up at 14 units/s. Clearing isOnGround lets AnimePart play JumpUp
            // even before the next GroundCheck.
            rigi.velocity = new Vector2(rigi.velocity.x, 14f);
            isOnGround = false;
        }

        if (collision.name == "NellAttackZone")
        {
            // Mode -1 moves specialObject[1] to 0.5 below the target and shows it. The empty catch
            // covers an unassigned playerRigidbody2D or specialObject.
            if (actionNumber == -1)
            {
                try
                {
                    specialObject[1].transform.position = new Vector3(playerRigidbody2D.transform.position.x, playerRigidbody2D.transform.position.y - 0.5f, playerRigidbody2D.transform.position.z);
                    specialObject[1].active = true;
                }
                catch
                {

                }
            }
                
                
        }
    }


    /// <summary>
    /// Runs 0.1 s after a pan contact. It keeps the apple parent's horizontal speed but points it
    /// away from this enemy, and leaves it unchanged when both x values are equal. It reads
    /// appleColl at call time, so a newer appleCheck contact within that 0.1 s replaces the target.
    /// </summary>
    void ReboundApple()
    {
        if (appleColl.transform.position.x < transform.position.x)
        {
            appleColl.transform.parent.GetComponent<Rigidbody2D>().velocity = new Vector2(Mathf.Abs(appleColl.transform.parent.GetComponent<Rigidbody2D>().velocity.x) * -1, appleColl.transform.parent.GetComponent<Rigidbody2D>().velocity.y);
        }
        if (appleColl.transform.position.x > transform.position.x)
        {
            appleColl.transform.parent.GetComponent<Rigidbody2D>().velocity = new Vector2(Mathf.Abs(appleColl.transform.parent.GetComponent<Rigidbody2D>().velocity.x), appleColl.transform.parent.GetComponent<Rigidbody2D>().velocity.y);
        }
        // Flags the apple as hit by an enemy. appleScript reads this flag.
        appleColl.transform.parent.GetComponent<appleScript>().isEnemyAttack = true;
    }

}
