/*
 * Runs the cyber dragon boss fight as a frame-driven state machine. Update samples four Animators,
 * then Action moves on any animation that has ended. actionNumber holds the fight stage; the
 * trigger script sets it, and the thunderbolt script reads it. In stage 1 the dragon follows Nell
 * vertically and fires a bolt once it lingers in a height band. With hp above 1 the bolt leads to
 * the lightning attack, then a hit, knock-back and the dark laser, whose end returns to stage 1.
 * At low hp it leads to the think scene, and Act2Hit plus hp 0 plays the defeat. Invoke and
 * DOTween delays set the order.
 */
using DG.Tweening;
using DG.Tweening.Plugins.Options;
using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine;

public class CyberDragon1_6Script : MonoBehaviour
{
    /// <summary>
    /// Hit lowers it by one. At 1 or less the bolt branch switches to the think scene, and at 0
    /// Update stops calling Action and waits for stage 20 to play the defeat.
    /// </summary>
    public int hp = 3;//cyberdragon血量
    [SerializeField] private Animator anim;//动画
    [SerializeField] private Animator animFlash;//上下流动的电
    /// <summary>
    /// Snapshot of the base layer state, refreshed at the top of each Update before any check reads
    /// it.
    /// </summary>
    private AnimatorStateInfo animstarte;

    [SerializeField] private Animator laserAnim;//激光动画
    private AnimatorStateInfo laserAnimstate;
    [SerializeField] private Animator laserWaveAnim;//激光发射时的脉冲
    [SerializeField] private AudioSource[] laserChargeSound;//激光蓄力时的声音，分别为蓄力声和发射声

    [SerializeField] private GameObject nellTransform;//脚本在nell上，用来控制取得nell的lifeboolean
    [SerializeField] private Nell_Script nell_Script;

    /// <summary>
    /// Stage counter: 1 aims, 2 a bolt is firing, 3 the bolt landed with hp above 1, 4 and 5 the
    /// hurt and laser run, 9 and 10 the think scene, 20 and 21 the defeat. The trigger script sets
    /// 1 to start the fight.
    /// </summary>
    public int actionNumber;//控制2个脚本之间互相调用，行动
    [SerializeField] private bool isUpAndDown;//控制在nell高度上下走动时
    [SerializeField] private bool isCanShoot;//控制发射雷电球
    /// <summary>
    /// Seconds spent inside one firing band. MindThunderbolt fires once it passes 1, and resets it
    /// on leaving every band.
    /// </summary>
    [SerializeField] private float stayTime;//控制nell在雷电球上面的停滞时间，为加快控制in update

    [SerializeField] private GameObject thunderboltPre;//雷电球蓄力
    [SerializeField] private Animator thunderboltPreAnim;//蓄力
    private AnimatorStateInfo thunderboltPrestate;
    [SerializeField] private GameObject thunderboltObj;//雷电球发射
    [SerializeField] private AudioSource[] thunderboltSound;//雷电球蓄力和发射鸣响

    [SerializeField] private bool isCanShiningAttack;//控制发射闪电
    /// <summary>
    /// Step of ShiningAttack: 0 waiting, 1 charging, 2 lightning out. Hit resets it to 0.
    /// </summary>
    [SerializeField] private int shiningAttackPart;
    [SerializeField] private float shiningAttackPartTime;
    [SerializeField] private AudioSource shiningAttackSound;
    [SerializeField] private AudioSource[] shiningSound;
    [SerializeField] private GameObject shiningAttackArea;//闪电发射碰撞体

    /// <summary>
    /// Set by Hit and cleared when NormalHurt ends. While true, ShiningAttackPre does not advance
    /// to ShiningAttack.
    /// </summary>
    [SerializeField] private bool isHurt;//控制受伤无法进行连续动作
    #region 受击脚本
    [SerializeField] private AudioSource[] hitSoundEffect;//0为遭受，1为掉落，2为关门声音
    [SerializeField] private GameObject[] dropBlock;//自由落体面板
    #endregion

    #region 激光器
    [SerializeField] private GameObject laserObject;//激光对象
    [SerializeField] private GameObject[] laserAttack;//激光范围攻击对象
    [SerializeField] private GameObject laserHalo;//激光光晕
    [SerializeField] private WarnningSignFlash[] warnningSignFlashes;//警告框闪烁对象
    #endregion

    [SerializeField] private EnegyCatcherScript[] enegyCatcherScript;//最下方能量充能装置脚本

    #region 思考
    [SerializeField] private GameObject[] boomRobot;
    [SerializeField] private Animator thinkBubble;
    private AnimatorStateInfo thinkBubbleState;
    [SerializeField] private AudioSource panHit;
    #endregion

    #region 死亡脚本
    [SerializeField] private GameObject destoryExplosion;//小boss爆炸对象
    [SerializeField] private AudioSource explosionSound;
    [SerializeField] private GameObject flashWhite;//白屏
    #endregion

    [SerializeField] private CyberDragonBossTrigger1_6Script cyberDragonBossTrigger1_6Script;//控制cyberDragonTrigger脚本内bgm停止播放
    #region 音频
    [SerializeField] private AudioSource propellerSound;//螺旋浆声音
    [SerializeField] private AudioSource waveSound;//脉冲声音
    [SerializeField] private AudioSource[] hitButtonSound;//两个按键的声音
    [SerializeField] private AudioSource[] bubbleSound;//0为思考，一个开门
    #endregion

    [SerializeField] private GameObject gearHitEffect;
    [SerializeField] private GameObject lightBulb;
    [SerializeField] private GameObject step;
    [SerializeField] private GameObject gate;
    [SerializeField] private AudioSource openSound;

    private void Start()
    {
        nell_Script = nellTransform.GetComponent<Nell_Script>();
    }

    private void Update()
    {
        // All four states are read before anything below calls Play, so every check this frame
        // sees the state from the start of the frame.
        animstarte = anim.GetCurrentAnimatorStateInfo(0);
        thunderboltPrestate = thunderboltPreAnim.GetCurrentAnimatorStateInfo(0);
        laserAnimstate = laserAnim.GetCurrentAnimatorStateInfo(0);
        thinkBubbleState = thinkBubble.GetCurrentAnimatorStateInfo(0);

        // A dead Nell stops vertical tracking. In stage 1 it is switched back on only while she is
        // alive.
        if (nell_Script.isLife == false)
        { isUpAndDown = false; }
        if (actionNumber == 1)
        {
            if (nell_Script.isLife == true)
            { isUpAndDown = true; }
            MindThunderbolt();
        }
        if (isUpAndDown == true)
        {
            // Eases y toward Nell's y minus 2.2 at a rate of 2 per second. With the dragon and
            // Nell both at 0 the step is -4.4 × deltaTime, and it shrinks as the gap closes.
            transform.position = new Vector3(transform.position.x, transform.position.y - (transform.position.y - nellTransform.transform.position.y+2.2f) * 2f * Time.deltaTime, transform.position.z);
        }
        if (isCanShiningAttack == true)
        {
            ShiningAttack();
        }
        // Action runs only while hp is above 0, so after the last hit only the defeat check below
        // keeps running.
        if (hp > 0)
        {
            Action();
        }

            // Needs Act2Hit's stage 20 and hp at 0. Moving to 21 makes this run once. Gravity
            // drops the body while the explosion runs until DefeatDestory 2 seconds later.
            if (hp <= 0 && actionNumber == 20)
            {
            actionNumber = 21;
            anim.Play("Defeat");
            GetComponent<Rigidbody2D>().gravityScale = 1f;
            Invoke("DefeatDestory", 2f);
            destoryExplosion.SetActive(true);
            propellerSound.Stop();
        }
    }

    /// <summary>
    /// Last defeat step: fades a white flash over 1 second, has the trigger script stop the boss
    /// music, shakes the camera, schedules the exit and deactivates the dragon.
    /// </summary>
    private void DefeatDestory()
    {
        explosionSound.Play();
        flashWhite.active=true;
        flashWhite.GetComponent<SpriteRenderer>().DOFade(0, 1);
        cyberDragonBossTrigger1_6Script.MuteBossBGM();
        ProCamera2DShake.Instance.Shake(ProCamera2DShake.Instance.ShakePresets[0]);

        Invoke("DefeatDestoryStep2", 2f);
        gameObject.SetActive(false);
    }

    private void DefeatDestoryStep2()
    {
        // Slides the step and the gate into place over 0.58 seconds.
        step.transform.DOMoveX(274.15f, 0.58f);
        gate.transform.DOLocalMoveY(-2.75f, 0.58f);
        openSound.Play();
    }

    /// <summary>
    /// Invoked 4.1 seconds after a low-hp bolt. Stage 10 and the active bubble start the bubble
    /// chain that Action advances.
    /// </summary>
    private void Think()
    {
        actionNumber = 10;
        anim.Play("Think");
        thinkBubble.gameObject.SetActive(true);
        bubbleSound[0].Play();
        enegyCatcherScript[0].ShowText();
        enegyCatcherScript[1].ShowText();
        enegyCatcherScript[2].ShowText();
    }


    /// <summary>
    /// Whatever hp remains, it stops tracking and any lightning attack, resets the attack step,
    /// silences lightning and propeller, and starts NormalHurtPre.
    /// </summary>
    public void Hit()
        {
            hp--;//cyberdragon血量-1
        isHurt = true;
        isUpAndDown = false;
        isCanShiningAttack = false;
        shiningAttackPart = 0;
        hitSoundEffect[0].Play();//伤到声音
        if (hp > 0)
            {
                // Flies back to local x 280, with a duration that grows with distance from world
                // x. At x 270 it is 0.3 + 10 × 0.02 = 0.5 seconds. Action waits for x ≥ 280 before
                // the hurt animation.
                transform.DOLocalMoveX(280, 0.3f + (280 - transform.position.x) * 0.02f).SetEase(Ease.OutSine);//飞回去
                animFlash.gameObject.SetActive(true);
                animFlash.Play("NormalHurtPreFlash");//闪电加载动画开
            }

        shiningAttackArea.SetActive(false);

            anim.Play("NormalHurtPre");//cyberDragon动画受伤start     开始闪烁警示准备攻击的瞬间
        shiningSound[0].Stop();
        shiningSound[1].Stop();
        propellerSound.Stop();
        }

    /// <summary>
    /// Called each frame while isCanShiningAttack is set. Each step needs both the part timer and
    /// the current animation loop to be nearly done.
    /// </summary>
    private void ShiningAttack()
    {
        shiningAttackPartTime += 1f * Time.deltaTime;

        // The loop test passes when the current loop is more than 95% played. At 2.97, 3.02 > 3
        // holds; at 2.5, 2.55 > 3 does not. So steps switch only at loop ends.
        if (shiningAttackPart == 0 && shiningAttackPartTime > 1.25f && (animstarte.normalizedTime + 0.05f) > ((int)animstarte.normalizedTime + 1))
        {
            shiningAttackPart = 1;
            shiningAttackPartTime = 0f;
            anim.Play("ThunderAttackPre");
            waveSound.Play();
            shiningAttackSound.Play();
        }
        // After at least 2 more seconds of charge, the lightning collider goes live and vertical
        // tracking resumes.
        if (shiningAttackPart == 1&&shiningAttackPartTime>2f && (animstarte.normalizedTime + 0.05f) > ((int)animstarte.normalizedTime + 1) )//动画播放一次时
        {
            shiningAttackPart = 2;
            anim.Play("ShiningAttackPre");
            isUpAndDown = true;
            shiningAttackArea.SetActive(true);
            shiningAttackSound.Stop();
            shiningSound[0].Play();
            shiningSound[1].Play();
            waveSound.Play();
        }
        
        // In step 2 the dragon drifts left at 2.5 units per second while Nell lives, until a Hit
        // resets the step.
        if (shiningAttackPart==2 && nell_Script.isLife == true)
        {
            transform.position = new Vector3(transform.position.x - 2.5f * Time.deltaTime, transform.position.y, transform.position.z);
        }

    }

    /// <summary>
    /// Fires only from one of three bands: (2.3, 3.3), (-2.4, -1.4) or below -6.6. These are the
    /// same bands Action uses to pick an energy catcher when the bolt lands.
    /// </summary>
    private void MindThunderbolt()//02发射点的雷挡板锁定只管nell
    {
        if (((transform.position.y > 2.3f && transform.position.y < 3.3f) || (transform.position.y > -2.4f && transform.position.y < -1.4) || transform.position.y < -6.6))
        {
            stayTime += 1f * Time.deltaTime;//检测nell第二个阶段是否停滞一秒
            // After more than a second in a band, stage 2 stops Update from calling this again.
            if (stayTime > 1f)//进入发动ThunderBolt
            {
                actionNumber = 2;//发射ThunderBolt
                AttackThunderBolt();
            }
        }
        else { stayTime = 0f; }//防止撞墙后锁定点未取消
    }

    private void AttackThunderBolt()//发射雷射的动画
    {
        isUpAndDown = false;
        anim.Play("ThunderBoltAttackPre");
    }

    /// <summary>
    /// Moves each chained animation on once its state plays past its end. That is normalizedTime
    /// above 1, or above 4 for the think frames. Several checks can fire in one frame, since all
    /// read the same snapshot.
    /// </summary>
    private void Action()//所有动画播放方法都在这里（自己动画方法），也是所有代码又会合的地方
    {
        // After Act2Hit, the third hurt also starts a bolt charge and hides the think bubble.
        if (animstarte.IsName("NormalHurtPart3Pre") && animstarte.normalizedTime > 1)
        {//受第三波伤害同时开始停止思考 
            anim.Play("NormalHurtPart3");//受击动画
            thunderboltPre.active = true;
            thinkBubble.gameObject.SetActive(false);
            thunderboltSound[0].Play();
        }
        if (animstarte.IsName("NormalHurtPart3") && animstarte.normalizedTime > 1)//播放后
        {
            anim.Play("HurtPart3");
            isCanShiningAttack = true;
        }



        // Once the aim animation ends, the charge object appears. Its own animator ending is
        // caught by the release check further down.
        if (animstarte.IsName("ThunderBoltAttackPre") && animstarte.normalizedTime > 1)
        {
            anim.Play("ThunderBoltAttack");
            thunderboltPre.active = true;
            thunderboltSound[0].Play();
            hitButtonSound[0].Play();
            hitButtonSound[1].Play();
        }
        // Bubble chain: each BubbleThink frame holds for four loops before the next, and BubbleOut
        // hands over to the Enlightened animations.
        if (thinkBubbleState.IsName("BubbleIn")&&thinkBubbleState.normalizedTime>1)
        {
            thinkBubble.Play("BubbleNormal");
            bubbleSound[0].Play();
        }
        if(thinkBubbleState.IsName("BubbleNormal")&&thinkBubbleState.normalizedTime>1){
            thinkBubble.Play("BubbleThink1");
        }
        if (thinkBubbleState.IsName("BubbleThink1") && thinkBubbleState.normalizedTime > 4)
        {
            thinkBubble.Play("BubbleThink2");
            bubbleSound[0].Play();
        }
        if (thinkBubbleState.IsName("BubbleThink2") && thinkBubbleState.normalizedTime > 4)
        {
            thinkBubble.Play("BubbleThink3");
            bubbleSound[0].Play();
        }
        if (thinkBubbleState.IsName("BubbleThink3") && thinkBubbleState.normalizedTime > 4)
        {
            thinkBubble.Play("BubbleThink4");
            bubbleSound[0].Play();
        }
        if (thinkBubbleState.IsName("BubbleThink4") && thinkBubbleState.normalizedTime > 4)
        {
            thinkBubble.Play("BubbleThink5");
            bubbleSound[0].Play();
        }
        if (thinkBubbleState.IsName("BubbleThink5") && thinkBubbleState.normalizedTime > 4)
        {
            thinkBubble.Play("BubbleOut");
            bubbleSound[1].Play();
        }
        if (thinkBubbleState.IsName("BubbleOut") && thinkBubbleState.normalizedTime > 1)
        {
            thinkBubble.gameObject.SetActive(false);
            anim.Play("Enlightened1");
            lightBulb.active = true;
        }
        if (animstarte.IsName("Enlightened1") && animstarte.normalizedTime > 1)
        {
            anim.Play("Enlightened2");
            waveSound.Play();

        }
        if (animstarte.IsName("Enlightened2") && animstarte.normalizedTime > 1)
        {
            anim.Play("Enlightened3");
        }
        if (animstarte.IsName("Enlightened3") && animstarte.normalizedTime > 1)
        {
            anim.Play("Enlightened4");
        }

        if (animstarte.IsName("ThunderBoltAttack") && animstarte.normalizedTime > 1)
        {
            anim.Play("Idle");
        }
        // Lightning charge chain started by ShiningAttack step 1.
        if (animstarte.IsName("ThunderAttackPre") && animstarte.normalizedTime > 1)
        {
            anim.Play("ThunderAttackPre2");
        }
        if (animstarte.IsName("ThunderAttackPre2") && animstarte.normalizedTime > 1)
        {
            anim.Play("ThunderAttack");
        }

        // Held while hurt, so a hit during the charge keeps the attack from playing.
        if (animstarte.IsName("ShiningAttackPre") && animstarte.normalizedTime > 1&&isHurt==false)
        {
            anim.Play("ShiningAttack");
        }
        if (animstarte.IsName("LaserAttackPre") && animstarte.normalizedTime > 1)
        {
            anim.Play("LaserAttack");
        }
        if (animstarte.IsName("LaserAttackingPre") && animstarte.normalizedTime > 1)
        {
            anim.Play("LaserAttacking");
        }
        // This reads only laserAnim's time, not a state name. It swaps to the pulse, turns on the
        // main beam and halo, and schedules an area beam after 0.5 seconds.
        if (laserAnimstate.normalizedTime > 1)
        {
            laserAnim.gameObject.SetActive(false);
            laserWaveAnim.gameObject.SetActive(true);
            anim.Play("LaserAttackingPre");
            laserChargeSound[0].Stop();
            laserChargeSound[1].Play();
            laserObject.SetActive(true);
            laserObject.GetComponent<DarkbeamGroup1_6Script>().Run();
            laserHalo.SetActive(true);
            Invoke("LaserAttackArea", 0.5f);
            waveSound.Play();
        }



        // Needs stage 3 and Hit's fly-back to reach x 280. The dragon returns to 276 and spawns a
        // copy of the falling block. Stage 4 stops this from repeating.
        if (animstarte.IsName("NormalHurtPre") && actionNumber == 3 && transform.position.x >= 280)
        {
            anim.Play("NormalHurt");
            animFlash.gameObject.SetActive(false);
            transform.DOLocalMoveX(276, 1f).SetEase(Ease.OutQuart);
            actionNumber = 4;
            hitSoundEffect[0].Stop();
            hitSoundEffect[1].Play();
            ProCamera2DShake.Instance.Shake(ProCamera2DShake.Instance.ShakePresets[1]);//受击震动
            Instantiate(dropBlock[0], dropBlock[0].transform.position, Quaternion.identity).SetActive(true);//自由落体面板出现
            propellerSound.Play();
        }
            // Only stage 4 schedules DarkLaser, and moving to 5 makes that happen once per hurt.
            if (animstarte.IsName("NormalHurt") && animstarte.normalizedTime > 1)//受击动画播放完
            {
            isHurt = false;
            anim.Play("Idle");//播放空闲动画
            if (actionNumber == 4)//受击后播放的必备动作
                {
                    actionNumber = 5;
                    Invoke("DarkLaser", 1f);
                    
                }
            }

        // Bolt release when the charge animator ends. CyberDragonThunderboltScript handles the
        // released bolt.
        if (thunderboltPrestate.normalizedTime > 1 )//雷射发射
        {
            thunderboltPre.active = false;
            thunderboltObj.SetActive(true);
            thunderboltSound[0].Stop();
            thunderboltSound[1].Play();
            // If the catcher for the current band is overheated, the bolt is re-armed in 3 seconds
            // and nothing below runs. Catcher 1 covers below -6.6, 0 the middle band and 2 the top
            // band.
            if(transform.position.y<-6.6f&&enegyCatcherScript[1].isOverHeat==true)
            { Invoke("KeepFireThunderbolt", 3f);return; }
            else if (transform.position.y > -2.4f && transform.position.y < -1.4 && enegyCatcherScript[0].isOverHeat == true)
                { Invoke("KeepFireThunderbolt", 3f); return; }
            else if(transform.position.y > 2.3f && transform.position.y < 3.3f && enegyCatcherScript[2].isOverHeat == true)
                { Invoke("KeepFireThunderbolt", 3f); return; }
            // With hp above 1 the lightning attack follows, and stage 3 arms the knock-back check
            // in Action.
            if (hp > 1)
            {
                isCanShiningAttack = true;
                if (actionNumber == 2)
                {
                    shiningAttackPartTime = 0f;
                    actionNumber = 3;
                }
            }
            // At hp 1 or less, a robot slides in on the bottom or top band. From stage 2, the
            // dragon moves to the middle after 2 seconds, and Think runs at 4.1 seconds.
            if(hp<=1)
            {
                if(transform.position.y<-6.6f)
                {
                    boomRobot[1].transform.DOLocalMoveX(0.8f, 1.5f).SetEase(Ease.Linear);
                }
                else if (transform.position.y > 2.3f)
                {
                    boomRobot[0].transform.DOLocalMoveX(0.8f, 1.5f).SetEase(Ease.Linear);
                }
                if (actionNumber == 2)
                {
                    transform.DOMoveY(-1.69882f, 1.5f).SetDelay(2f);
                    actionNumber = 9;
                    Invoke("Think", 4.1f);
                }
                
            }

        }
        
    }
    /// <summary>
    /// Puts the bolt back at its local start and returns to stage 1, so aiming restarts with a
    /// fresh timer.
    /// </summary>
    private void KeepFireThunderbolt()
    {
        thunderboltObj.SetActive(false);
        thunderboltObj.transform.localPosition = new Vector3(-2.820007f, 1.87f, -1f);
        actionNumber = 1;
        stayTime = 0;
        isUpAndDown = true;
    }
    private void LaserAttackArea()
    {
        // Integer Random.Range excludes the upper bound, so num is 0 or 1, one of the two area
        // beams.
        int num=Random.Range(0,2);
        laserAttack[num].SetActive(true);
        laserAttack[num].GetComponent<DarkbeamGroup1_6Script>().Run();
        Invoke("StopLaserAttack", 2);
    }
    /// <summary>
    /// All beams shrink to zero height over 0.25 seconds, then the cycle ends.
    /// </summary>
    private void StopLaserAttack()
    {
        laserHalo.SetActive(false);
        laserObject.transform.DOScaleY(0f, 0.25f);
        laserAttack[0].transform.DOScaleY(0f, 0.25f);
        laserAttack[1].transform.DOScaleY(0f, 0.25f);
        Invoke("StopLaserAttack2", 0.25f);
    }
    /// <summary>
    /// Stage 1 restarts aiming, and all three catchers get ThunderRed.
    /// </summary>
    private void StopLaserAttack2()
    {
        actionNumber = 1;
        for(int i = 0; i < 3; i++)
        {
            enegyCatcherScript[i].ThunderRed();
        }
        stayTime = 0;
        anim.Play("Idle");
    }
    /// <summary>
    /// Invoked 1 second after the hurt ends. It starts the laser charge whose end Action catches.
    /// </summary>
    private void DarkLaser()
    {
        anim.Play("LaserAttackPre");
        laserAnim.gameObject.SetActive(true);
        laserChargeSound[0].Play();
        enegyCatcherScript[0].ShowText();
        enegyCatcherScript[1].ShowText();
        enegyCatcherScript[2].ShowText();
        warnningSignFlashes[0].FlashGuideWithDelay(2);
        warnningSignFlashes[1].FlashGuideWithDelay(2);
        waveSound.Play();
    }

    /// <summary>
    /// Does not change hp. Stage 20 lets Update play the defeat once Hit takes hp to 0. The gear
    /// effect is unparented before it shows.
    /// </summary>
    public void Act2Hit()
    {
        panHit.Play();
        anim.Play("NormalHurtPart3Pre");
        transform.DOMoveX(transform.position.x + 0.5f, 0.5f);
        actionNumber = 20;
        gearHitEffect.transform.parent = null;
        gearHitEffect.active = true;
    }
}
