/*
 * Drives an animated gate and its launcher through Animator states, with typeNumber picking one of
 * seven behaviours (0 to 6). Start opens the gate at once for types 0, 2 and 5. The other types
 * wait for the gateShow appear clip to finish and then swap to the gate animator. Each Update
 * samples the layer-0 states and moves the machine on by playing named states once normalizedTime
 * passes a threshold. It fires shots by activating ammo objects that already exist in the scene.
 * ammoCount and isCanShoot carry progress between frames, and Invoke-scheduled methods time the
 * big laser.
 */
using UnityEngine;

public class GateBangShootScript : MonoBehaviour{

    [SerializeField]
    private Animator gate;
    [SerializeField]
    private Animator gateShow;
    [SerializeField]
    private Animator bangAnim;
    [SerializeField]
    private bool isCanShoot;

    /// <summary>
    /// These are snapshots of layer 0 taken each Update. gateAnimStateInfo2 is refreshed only in
    /// the modes that read gateShow, which are 1, 3, 4 and 6.
    /// </summary>
    AnimatorStateInfo gateAnimStateInfo1;
    AnimatorStateInfo gateAnimStateInfo2;
    AnimatorStateInfo bangAnimStateInfo;

    /// <summary>
    /// Shots are activated in index order, not instantiated. Type 1 uses indices 0 to 10, type 0
    /// walks the whole array, and the laser paths use only element 0.
    /// </summary>
    [SerializeField]
    private GameObject[] ammo;//炸弹弹药
    [SerializeField]
    private GameObject fireEffect;//炸弹弹药发射时特效
    /// <summary>
    /// This is the index of the next ammo element to activate. It only ever increases, so a gate
    /// fires its sequence once.
    /// </summary>
    [SerializeField]
    private int ammoCount;
    [SerializeField]
    private int typeNumber;//类型选择

    /// <summary> 小纳可以发射大纳可攻击 </summary>
    public bool isCanLaserShoot;
    /// <summary> 大纳可射击 </summary>
    [SerializeField]
    private bool isLaserShooted;
    void Start()
    {
        // The launcher appears at different times by type. Types 0 and 5 show it here. Type 3
        // shows it when the gate appears, and type 1 shows it after DoorOpen finishes.
        if (typeNumber == 0 || typeNumber == 2 || typeNumber == 5)//0：纳可发射激光 2：无限制大门 5：关卡9传送门（激光）
        {
            gate.Play("DoorOpen");
            if (typeNumber == 0 || typeNumber == 5)
                bangAnim.gameObject.active = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Sampling happens before any Play call, so a state started below is seen only in the next
        // Update.
        gateAnimStateInfo1 = gate.GetCurrentAnimatorStateInfo(0);
        bangAnimStateInfo = bangAnim.GetCurrentAnimatorStateInfo(0);
        #region 发射小炸弹门
        if (typeNumber == 1)
        {
            gateAnimStateInfo2 = gateShow.GetCurrentAnimatorStateInfo(0);

            // A normalizedTime above 1 means the appear clip has played through once. The gate
            // object then takes over from gateShow and starts opening.
            if (gateAnimStateInfo2.normalizedTime > 1 && gateAnimStateInfo2.IsName("DoorAppear"))
            {
                gate.gameObject.active = true;
                gateShow.gameObject.active = false;
                gate.Play("DoorOpen");
            }

            if (gateAnimStateInfo1.normalizedTime > 1 && gateAnimStateInfo1.IsName("DoorOpen"))
            {
                gate.Play("DoorOpened");
                bangAnim.gameObject.active = true;
            }

            // The end of LittleFireShootPre arms the launcher. The next check then starts
            // LittleFireShooting from any state other than the two firing states.
            if (bangAnimStateInfo.normalizedTime > 1 && bangAnimStateInfo.IsName("LittleFireShootPre"))
            {
                isCanShoot = true;
            }

            if (isCanShoot && (!bangAnimStateInfo.IsName("LittleFireShooting") && !bangAnimStateInfo.IsName("LittleFireShooted")))
            {
                bangAnim.Play("LittleFireShooting");
            }

            // There are eleven timed shots at thresholds 0.09 apart, with 0.98 for the last. Each
            // shot is guarded by the ammoCount it expects, so the shots fire once each, in order.
            // Because the checks run in sequence, a late frame catches up. For example, at
            // normalizedTime 0.20 with ammoCount 0, the 0.09 check fires and sets ammoCount to 1,
            // and then the 0.18 check fires in the same frame.
            if (bangAnimStateInfo.normalizedTime > 0.09f && bangAnimStateInfo.IsName("LittleFireShooting") && ammoCount == 0)
            {
                AmmoInstant();
            }

            if (bangAnimStateInfo.normalizedTime > 0.18f && bangAnimStateInfo.IsName("LittleFireShooting") && ammoCount == 1)
            {
                AmmoInstant();
            }

            if (bangAnimStateInfo.normalizedTime > 0.27f && bangAnimStateInfo.IsName("LittleFireShooting") && ammoCount == 2)
            {
                AmmoInstant();
            }

            if (bangAnimStateInfo.normalizedTime > 0.36f && bangAnimStateInfo.IsName("LittleFireShooting") && ammoCount == 3)
            {
                AmmoInstant();
            }

            if (bangAnimStateInfo.normalizedTime > 0.45f && bangAnimStateInfo.IsName("LittleFireShooting") && ammoCount == 4)
            {
                AmmoInstant();
            }

            if (bangAnimStateInfo.normalizedTime > 0.54f && bangAnimStateInfo.IsName("LittleFireShooting") && ammoCount == 5)
            {
                AmmoInstant();
            }

            if (bangAnimStateInfo.normalizedTime > 0.63f && bangAnimStateInfo.IsName("LittleFireShooting") && ammoCount == 6)
            {
                AmmoInstant();
            }

            if (bangAnimStateInfo.normalizedTime > 0.72f && bangAnimStateInfo.IsName("LittleFireShooting") && ammoCount == 7)
            {
                AmmoInstant();
            }

            if (bangAnimStateInfo.normalizedTime > 0.81f && bangAnimStateInfo.IsName("LittleFireShooting") && ammoCount == 8)
            {
                AmmoInstant();
            }

            if (bangAnimStateInfo.normalizedTime > 0.90f && bangAnimStateInfo.IsName("LittleFireShooting") && ammoCount == 9)
            {
                AmmoInstant();
            }

            if (bangAnimStateInfo.normalizedTime > 0.98f && bangAnimStateInfo.IsName("LittleFireShooting") && ammoCount == 10)
            {
                AmmoInstant();
            }

            if (bangAnimStateInfo.normalizedTime > 1 && bangAnimStateInfo.IsName("LittleFireShooting"))
            {
                bangAnim.Play("LittleFireShooted");
            }

            // When LittleFireShooted finishes while the launcher is still armed, the launcher is
            // disarmed. LittleFireShootHide is played after LittleFireShooting in the same frame.
            if (bangAnimStateInfo.normalizedTime > 1 && bangAnimStateInfo.IsName("LittleFireShooted") && isCanShoot)
            {
                bangAnim.Play("LittleFireShooting");
                isCanShoot = false;
                bangAnim.Play("LittleFireShootHide");
            }
        }
        #endregion
        #region 小炸弹纳可发射
        // Type 0 fires one ammo element each time LittleLaserShooting starts. The first fires on
        // arming, unchecked, so ammo needs at least one element. After that, one fires per
        // finished LittleLaserShooted cycle.
        if (typeNumber == 0)//小炸弹纳可发射
        {
            if (gateAnimStateInfo1.normalizedTime > 1 && gateAnimStateInfo1.IsName("DoorOpen"))
            {
                gate.Play("DoorOpened");
            }

            if (bangAnimStateInfo.normalizedTime > 1 && bangAnimStateInfo.IsName("LittleLaserShootPre"))
            {
                isCanShoot = true;
            }

            if (isCanShoot && (!bangAnimStateInfo.IsName("LittleLaserShooting") && !bangAnimStateInfo.IsName("LittleLaserShooted")))
            {
                bangAnim.Play("LittleLaserShooting");
                ammo[ammoCount].active = true;
                ammoCount++;
            }

            if (bangAnimStateInfo.normalizedTime > 1 && bangAnimStateInfo.IsName("LittleLaserShooting"))
            {
                bangAnim.Play("LittleLaserShooted");
            }

            if (bangAnimStateInfo.normalizedTime > 1 && bangAnimStateInfo.IsName("LittleLaserShooted") && isCanShoot)
            {
                bangAnim.Play("LittleLaserShooting");
                // With three ammo elements, arming fires index 0, and the next two cycles fire
                // indices 1 and 2. After the third shot, ammoCount is 3, which reaches the array
                // length, so the launcher is disarmed and hidden.
                if (ammoCount < ammo.Length)
                {
                    ammo[ammoCount].active = true;
                    ammoCount++;
                }
                if (ammoCount >= ammo.Length)
                {
                    isCanShoot = false;
                    bangAnim.Play("LittleLaserShootHide");
                }
            }
        }
        #endregion
        #region 无限制大门
        // Type 2 only settles the already open gate into DoorOpened and never fires.
        if (typeNumber == 2)//无限制大门
        {
            if (gateAnimStateInfo1.normalizedTime > 1 && gateAnimStateInfo1.IsName("DoorOpen"))
            {
                gate.Play("DoorOpened");
            }
        }
        #endregion
        #region 重炮小炸弹
        // The latch at the top runs on the first Update after BigLaserCanShoot sets
        // isCanLaserShoot. isLaserShooted makes that shot happen only once.
        if (typeNumber == 3)//重炮小炸弹
        {
            gateAnimStateInfo2 = gateShow.GetCurrentAnimatorStateInfo(0);

            if (isCanLaserShoot && !isLaserShooted)//镭射射击
            {
                isLaserShooted = true;
                BigLaserShoot();
            }

            if (gateAnimStateInfo2.normalizedTime > 1 && gateAnimStateInfo2.IsName("DoorAppear"))
            {
                bangAnim.gameObject.active = true;
                gate.gameObject.active = true;
                Invoke("BigLaserCanShoot", 0.25f);
                gateShow.gameObject.active = false;
                gate.Play("DoorOpen");
            }

            if (gateAnimStateInfo1.normalizedTime > 1 && gateAnimStateInfo1.IsName("DoorOpen"))
            {
                gate.Play("DoorOpened");
            }

            if (isCanShoot && (!bangAnimStateInfo.IsName("LittleFireShooting") && !bangAnimStateInfo.IsName("LittleFireShooted")))
            {
                bangAnim.Play("LittleFireShooting");
            }

            if (bangAnimStateInfo.normalizedTime > 1 && bangAnimStateInfo.IsName("LittleFireShooting"))
            {
                bangAnim.Play("LittleFireShooted");
            }

            if (bangAnimStateInfo.normalizedTime > 1 && bangAnimStateInfo.IsName("LittleFireShooted") && isCanShoot)
            {
                bangAnim.Play("LittleFireShooting");
                isCanShoot = false;
                bangAnim.Play("LittleFireShootHide");
            }
        }
        #endregion
        #region 隐藏关小炸弹
        // Types 4 and 6 run the same appear-then-open sequence as type 1, but with no launcher.
        if (typeNumber == 4)//隐藏关小炸弹（关卡7）
        {
            gateAnimStateInfo2 = gateShow.GetCurrentAnimatorStateInfo(0);

            if (gateAnimStateInfo2.normalizedTime > 1 && gateAnimStateInfo2.IsName("DoorAppear"))
            {
                gate.gameObject.active = true;
                gateShow.gameObject.active = false;
                gate.Play("DoorOpen");
            }

            if (gateAnimStateInfo1.normalizedTime > 1 && gateAnimStateInfo1.IsName("DoorOpen"))
            {
                gate.Play("DoorOpened");
            }
        }
        #endregion
        #region 激光传送门
        // In type 5 nothing in this class sets isCanLaserShoot. The big laser waits until that
        // public field becomes true, and then the latch fires it once.
        if (typeNumber == 5)//激光传送门(关卡9的传送门)
        {
            #region 镭射射击
            if (isCanLaserShoot && !isLaserShooted)
            {
                isLaserShooted = true;
                BigLaserShoot();
            }
            #endregion
            //射击前黄色闪烁 LittleLaserShootPre  --- 1
            //射击完成纳库射击 LittleLaserShooting --- 2
            //射击完成 LittleLaserShooted --- 3
            //射击LittleLaserShootingLoop
            #region 传送门打开
            if (gateAnimStateInfo1.normalizedTime > 1 && gateAnimStateInfo1.IsName("DoorOpen"))
            {
                gate.Play("DoorOpened");
            }
            // Here the end of LittleLaserShootPre both arms the launcher and starts
            // LittleLaserShooting directly.
            if (bangAnimStateInfo.normalizedTime > 1 && bangAnimStateInfo.IsName("LittleLaserShootPre"))
            {
                //预备小炸弹射击
                isCanShoot = true;
                bangAnim.Play("LittleLaserShooting");
            }

            if (isCanShoot && (!bangAnimStateInfo.IsName("LittleLaserShooting") && !bangAnimStateInfo.IsName("LittleLaserShooted")))
            {
                bangAnim.Play("LittleLaserShooting");
                ammo[0].active = true;
            }

            if (bangAnimStateInfo.normalizedTime > 1 && bangAnimStateInfo.IsName("LittleLaserShooting"))
            {
                //状态跳转
                bangAnim.Play("LittleLaserShooted");
            }

            // Unlike type 0, a finished LittleLaserShooted ends the sequence at once instead of
            // looping.
            if (bangAnimStateInfo.normalizedTime > 1 && bangAnimStateInfo.IsName("LittleLaserShooted") && isCanShoot)
            {
                isCanShoot = false;
                bangAnim.Play("LittleLaserShootHide");
            }
            #endregion
        }
        #endregion
        #region 隐藏终局传送门
        if (typeNumber == 6)//隐藏终局传送门（关卡10）
        {
            gateAnimStateInfo2 = gateShow.GetCurrentAnimatorStateInfo(0);
            if (gateAnimStateInfo2.normalizedTime > 1 && gateAnimStateInfo2.IsName("DoorAppear"))
            {
                gate.gameObject.active = true;
                gateShow.gameObject.active = false;
                gate.Play("DoorOpen");
            }

            if (gateAnimStateInfo1.normalizedTime > 1 && gateAnimStateInfo1.IsName("DoorOpen"))
            {
                gate.Play("DoorOpened");
            }
        }
        #endregion
    }

    /// <summary>
    /// This is invoked only by type 3, 0.25 s after the gate appears. It arms the big laser and
    /// starts the loop animation.
    /// </summary>
    private void BigLaserCanShoot()
    {
        isCanLaserShoot = true;
        bangAnim.Play("LittleLaserShootingLoop");
    }

    /// <summary>
    /// The laser is the first ammo element. The launcher hides 2.45 s after it is activated.
    /// </summary>
    private void BigLaserShoot()
    {
        ammo[0].active = true;
        Invoke("BigLaserShootOver", 2.45f);
    }

    private void BigLaserShootOver()
    {
        bangAnim.Play("LittleLaserShootHide");
    }

    /// <summary>
    /// Callers must keep ammoCount below ammo.Length before calling this.
    /// </summary>
    private void AmmoInstant()
    {
        ammo[ammoCount].active = true;
        ammoCount++;
    }
}
