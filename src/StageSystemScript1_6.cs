/*
 * Runs the scripted ending of a stage. The trigger sets isClear when Nell enters, and Update then
 * steps the part counter from 1 to 7: it walks the player and Leo's animator to fixed x positions,
 * starts dialogue on talkBoxGroup, and finally scrolls a camera target to the left. The public
 * Action methods, called from outside, advance part and use Invoke to schedule follow-ups. While
 * KeyDown has set isFire, FireRocket reuses rockets pooled in Start and now and then calls in the
 * laser weapon. When the camera target reaches x 0, the clear is saved, the clear text shows, the
 * screen fades and scene 1 loads.
 */
using UnityEngine;
using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine.SceneManagement;
using DG.Tweening;
using UnityEngine.UI;

public class StageSystemScript1_6 : MonoBehaviour
{
    /// <summary>
    /// In this class only OnTriggerEnter2D sets this, and every ending step in Update is gated on
    /// it.
    /// </summary>
    public bool isClear;
    [SerializeField]
    BoxCollider2D nellHurtBoxCollider;
    public Rigidbody2D playerRigidbody2D;
    [SerializeField]
    AudioSource audioSourceBGM;
    [SerializeField]
    AudioSource audioSourceBGM2;
    [SerializeField]
    GameObject clearSound;
    [SerializeField]
    Nell_Script nell_Script;
    [SerializeField]
    ProCamera2D proCamera2D;
    [SerializeField]
    ProCamera2DCinematics Cinematics;
    [SerializeField]
    GameObject cameraTransform;
    [SerializeField]
    ProCamera2DRooms proCamera2DRooms;
    [SerializeField]
    bool isPlayerMove;
    /// <summary>
    /// Latch, together with isShowEnd, so the final clear block at camera x &lt;= 0 runs once.
    /// </summary>
    bool branchAgirma;
    [SerializeField]
    CameraFollow cameraFollow;
    [SerializeField]
    GameObject rocketButton;
    [SerializeField]
    GameObject rocketObj; 
    [SerializeField]
    GameObject cameraObj;
    [SerializeField]
    GameObject[] mouseGroup;
    [SerializeField]
    GameObject[] rocket;
    [SerializeField]
    GameObject[] fireRocket;
    [SerializeField]
    GameObject fireRocketObj;
    [SerializeField]
    GameObject rocketGroup;
    /// <summary>
    /// Index of the next pooled rocket that FireRocket reuses; it wraps back to 0 when it reaches
    /// 20.
    /// </summary>
    [SerializeField]
    int rocketGroupNumber;
    /// <summary>
    /// Never reset and stops advancing at 50, so after all 50 pooled fire rockets are used, no more
    /// launch.
    /// </summary>
    [SerializeField]
    int fireRocketGroupNumber;
    [SerializeField]
    bool isFire;
    [SerializeField]
    GameObject[] aimGroup;
    /// <summary>
    /// Seconds until the next shot. It counts down every frame and is set to 0.12 after each shot,
    /// so holding fire gives roughly eight rockets per second.
    /// </summary>
    float fireRocketCooldown = 0f;
    [SerializeField]
    GameObject trapGroup;
    bool isLeftMove;
    public StageClearTextScript[] stageClearText;
    [SerializeField]
    FadeInOutScript fade;
    bool isTextShow;
    bool isGetFan;
    bool isFanBgmPlaying;
    [SerializeField]
    Image image;
    [SerializeField]
    AudioSource launchSound;
    [SerializeField]
    GameObject eyestar;
    [SerializeField]
    GameObject[] tilemapObj;
    [SerializeField]
    TalkBoxGroupScript talkBoxGroup;
    public bool isTalkBoxShow;
    public bool isGetAmmoBox;
    bool isShowEnd;
    [SerializeField]
    AudioSource[] rocketEffect;
    [SerializeField]
    Animator[] rocketAnim;
    /// <summary>
    /// Latch so the LAZERSHOOTER4 tweens start once; after that, Update pushes its rigidbody left
    /// every frame.
    /// </summary>
    bool isLAZERSHOOTER4Start;
    [SerializeField]
    Rigidbody2D lAZERSHOOTER4Rigibody;
    [SerializeField]
    GameObject lAZERSHOOTER4Weapon;
    [SerializeField]
    Canvas uiGroup;
    [SerializeField]
    bool isUIHide;
    [SerializeField]
    bool isCameraLeftMove;
    /// <summary>
    /// Ending stage: 1 from Action1, 2 after the jump at x 337.31, 3 from Action2, 4 from Action4,
    /// 5 when Leo arrives, 6 from Action5, 7 when the player reaches x 340.05.
    /// </summary>
    public int part;
    [SerializeField]
    AudioSource[] audioSourcesEffect;
    [SerializeField]
    Animator leoAnimator;
    [SerializeField]
    GameObject[] enemyObjects;
    [SerializeField]
    GameObject[] tilemap;
    // Start is called before the first frame update
    void Start()
    {
        // Parks 20 rocket instances off screen at (-20, 100) under rocketGroup for FireRocket to
        // reuse; the serialized rocket array must already have at least 20 slots.
        for(int i = 0; i < 20; i++)
        {
            rocket[i] = Instantiate(rocketObj, new Vector3(-20f, 100f, 0f), Quaternion.identity);
            rocket[i].transform.parent = rocketGroup.transform;
        }
        // Same pooling for 50 fire rockets, so fireRocket needs at least 50 slots.
        for(int i = 0; i < 50; i++)
        {
            fireRocket[i] = Instantiate(fireRocketObj, new Vector3(-20f, 100f, 0f), Quaternion.identity);
            fireRocket[i].transform.parent = rocketGroup.transform;
        }
        // Overrides the inspector value with the AudioSource on the object named BGM; if no such
        // object exists, Find returns null and GetComponent throws.
        audioSourceBGM = GameObject.Find("BGM").GetComponent<AudioSource>();
    }
    public void Action1()
    {
        // Part 1 makes Update drive the player right at 6 until x 340 and jump once x reaches
        // 337.31.
        part = 1;
        nell_Script.isAnimatorAutoMode = true;
        talkBoxGroup.isCannotMove = false;
        Invoke("Action1x", 0.3f);
        nell_Script.isAnimatorScriptPlaying = true;
        EnemyDeactive();
    }
    void Action1x()
    {
    }
    public void Action2()
    {
        // Adds upward velocity 10 and tweens x linearly to 336.93 over 0.75 s. Action3 runs as the
        // tween ends and turns the player to face left; Action2x at 0.25 s switches Leo from
        // Defeat to Speechless.
        part = 3;
        nell_Script.GetComponent<Rigidbody2D>().velocity = new Vector2(nell_Script.GetComponent<Rigidbody2D>().velocity.x, 10f);
        nell_Script.transform.DOMoveX(336.93f, 0.75f).SetEase(Ease.Linear);
        nell_Script.transform.localScale = new Vector3(1f, 1f, 1f);
        Invoke("Action3", 0.75f);
        Invoke("Action2x", 0.25f);
        audioSourcesEffect[1].Play();
        talkBoxGroup.StartTalk("1-6-E17");
        leoAnimator.Play("Defeat");
    }
    void Action2x()
    {
        leoAnimator.Play("Speechless");
    }
    void Action3()
    {
        nell_Script.transform.localScale = new Vector3(-1f, 1f, 1f);
        talkBoxGroup.StartTalk("1-6-E18");
    }
    public void Action4()
    {
        // Part 4 makes Update walk Leo right at 4 units per second until x 343.35.
        part = 4;
        leoAnimator.Play("Move");
        leoAnimator.transform.localScale = new Vector3(-1f, 1f, 1f);
    }
    public void Action5()
    {
        // Part 6 makes Update walk the player right at 6 until x 340.05, which then moves to part
        // 7.
        part = 6;
    }
    // Update is called once per frame
    void Update()
    {
        // Counts down whether or not isClear is set, so firing works whenever isFire is true.
        fireRocketCooldown -= 1f * Time.deltaTime;
        FireRocket();
        FillAmountUpdate();
        if (isClear)
        {
            // This block sets part 7 in the same frame, so the part 7 block below can already run
            // this frame.
            if(part == 6)
            {
                // Past x 340.05 the player stops and faces right, animation control is handed
                // back, the appearance switches to Shoot and tilemap 0 is swapped for tilemap 1.
                if (playerRigidbody2D.transform.position.x < 340.05f)
                {
                    playerRigidbody2D.velocity = new Vector2(6f, 0f);
                }
                else
                {
                    part = 7;
                    playerRigidbody2D.velocity = new Vector2(0f, 0f);
                    playerRigidbody2D.transform.localScale = new Vector3(1f, 1f, 1f);
                    nell_Script.isAnimatorAutoMode = false;
                    nell_Script.SwitchAppearance("Shoot");
                    tilemap[0].active = false;
                    tilemap[1].active = true;
                }
            }
            if(part == 4)
            {
                if (leoAnimator.transform.position.x < 343.35f)
                {
                    leoAnimator.GetComponent<Rigidbody2D>().velocity = new Vector2(4f, 0f);
                }
                else
                {
                    leoAnimator.GetComponent<Rigidbody2D>().velocity = new Vector2(0f, 0f);
                    part = 5;
                    leoAnimator.transform.localScale = new Vector3(1f, 1f, 1f);
                    // From here isTalkBoxShow stays true, so the part 7 block only waits for
                    // talkBoxGroup.isShow to turn false when this dialogue closes.
                    talkBoxGroup.isShow = true;
                    isTalkBoxShow = true;
                    talkBoxGroup.StartTalk("1-6-E28");
                    // All four launcher animators switch to their second clips and the first
                    // rocket sound starts.
                    rocketAnim[0].Play("RocketLauncher1_2");
                    rocketAnim[1].Play("RocketLauncher2_2");
                    rocketAnim[2].Play("RocketLauncher3_2");
                    rocketAnim[3].Play("RocketLauncher4_2");
                    rocketEffect[0].Play();
                }
            }
            if (part == 1 || part == 2)
            {
                // Horizontal speed is forced while vertical velocity is kept, so the jumps from
                // Action2 and the part 1 check still play out.
                if (playerRigidbody2D.transform.position.x <= 340f)
                {
                    playerRigidbody2D.velocity = new Vector2(6f, playerRigidbody2D.velocity.y);
                }
                else
                {
                    playerRigidbody2D.velocity = new Vector2(0f, playerRigidbody2D.velocity.y);
                }
            }
            // Moving to part 2 makes this jump fire once, even though the player keeps walking
            // past 337.31.
            if(playerRigidbody2D.transform.position.x >= 337.31f && part == 1)
            {
                part = 2;
                nell_Script.GetComponent<Rigidbody2D>().velocity = new Vector2(nell_Script.GetComponent<Rigidbody2D>().velocity.x, 13f);
                audioSourcesEffect[0].Play();
                talkBoxGroup.StartTalk("1-6-E16");
            }
            // PlayerMove sets isPlayerMove 4 s after the trigger. From then on, while the player
            // is left of 326 with no talk box open, each frame replays Cinematics, schedules a
            // pause 1 s later, disables the hurtbox and traps, and hides the UI.
            if (isPlayerMove && playerRigidbody2D.transform.position.x < 326f&& talkBoxGroup.isShow==false)
            {
                Cinematics.Play();
                Invoke("CinematicsPause", 1f);
                nellHurtBoxCollider.enabled = false;
                playerRigidbody2D.velocity = new Vector2(6f, playerRigidbody2D.velocity.y);
                trapGroup.active = false;
                isUIHide = true;
                uiGroup.enabled = false;
            }

            // In the band from x 330 to 335 this fires once, latched by isGetAmmoBox, and opens
            // dialogue 1-6-E1.
            if (isPlayerMove && playerRigidbody2D.transform.position.x > 330f && playerRigidbody2D.transform.position.x < 335f && isGetAmmoBox == false && isTalkBoxShow == false)
            {
                isGetAmmoBox = true;
                talkBoxGroup.isShow = true;
                isTalkBoxShow = true;
                talkBoxGroup.StartTalk("1-6-E1");
                nell_Script.isAnimatorAutoMode = false;
            }
            
            if (part == 7 && cameraTransform.transform.position.x > 293f && isTalkBoxShow && talkBoxGroup.isShow == false)
            {
                // First pass only: restore the UI, start the second BGM, send LAZERSHOOTER4 toward
                // (320, 25) over 3 s, swap the mouse groups and change the rocket sound.
                if (isLeftMove == false)
                {
                    Cinematics.Stop();
                    isUIHide = false;
                    uiGroup.enabled = true;
                    audioSourceBGM2.Play();
                    if(isLAZERSHOOTER4Start == false)
                    {
                        isLAZERSHOOTER4Start = true;
                        lAZERSHOOTER4Rigibody.transform.DOMoveX(320f, 3f);
                        lAZERSHOOTER4Rigibody.transform.DOMoveY(25f, 3f).SetEase(Ease.InOutBack);
                        lAZERSHOOTER4Rigibody.GetComponent<LazerShooterFloatScript>().isOn = false;
                    }
                    isLeftMove = true;
                    mouseGroup[0].active = false;
                    mouseGroup[1].active = true;
                    rocketEffect[0].Stop();
                    rocketEffect[1].Play();
                }
                // Every pass moves the camera target left at 20 units per second and sets
                // ProCamera2D to follow only that target, with no horizontal smoothing.
                cameraTransform.transform.position = new Vector3(cameraTransform.transform.position.x - 20f * Time.deltaTime, cameraTransform.transform.position.y, -10f);
                Cinematics.enabled = false;
                proCamera2D.RemoveAllCameraTargets(0f);
                proCamera2D.AddCameraTarget(cameraTransform.transform, 1f, 1f, 0f, new Vector2(0f, 0f));
                proCamera2D.HorizontalFollowSmoothness = 0f;
                isCameraLeftMove = true;
            }
            // From x 293 down to 0 the scroll slows to 8 units per second and the rocket button
            // shows, so this leg takes about 293 / 8 ≈ 36.6 s.
            if(cameraTransform.transform.position.x > 0f && cameraTransform.transform.position.x <= 293f && isCameraLeftMove)
            {
                rocketButton.active = true;
                cameraTransform.transform.position = new Vector3(cameraTransform.transform.position.x - 8f * Time.deltaTime, cameraTransform.transform.position.y, -10f);
            }
            if (isLAZERSHOOTER4Start) { 
                lAZERSHOOTER4Rigibody.velocity = new Vector2(-10f, lAZERSHOOTER4Rigibody.velocity.y);
                // The x velocity was just set to -10, so the force each frame is (-10, 50).
                lAZERSHOOTER4Rigibody.AddForce(new Vector2(lAZERSHOOTER4Rigibody.velocity.x, 50f));
            }
            // End of the scroll: firing stops, the button and aims hide, the clear is saved, the
            // text shows at 2 s, the fade runs at 4 s and scene 1 loads at 6 s. The maximum x of
            // cameraFollow is clamped to 0.
            if (cameraTransform.transform.position.x <= 0f && isCameraLeftMove && isShowEnd == false && branchAgirma == false)
            {
                branchAgirma = true;
                isFire = false;
                rocketButton.active = false;
                isShowEnd = true;
                isGetFan = true;
                Invoke("TextShow", 2f);
                PlayerPrefs.SetInt("StageClear1-6", 1);
                Invoke("FadeIn1", 4f);
                Invoke("ReturnMainMenu", 6f);
                for (int i = 0; i < aimGroup.Length; i++)
                {
                    aimGroup[i].active = false;
                }
                cameraFollow.maxXAndY = new Vector2(0f, cameraFollow.maxXAndY.y);
            }
            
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
        SceneManager.LoadScene(1);
    }
    void FillAmountUpdate()
    {
        // Fills at 0.8 per second, so an empty image fills in 1.25 s.
        if (image.fillAmount < 1f)
        {
            image.fillAmount += (1f / 1.25f) * Time.deltaTime;
        }
    }
    public void FireRocket()
    {
        if (fireRocketCooldown < 0f && isFire == true)
        {
            // Random.Range with ints excludes the max, so the offset is -3 to 2; with the camera
            // at x 100, rockets drop at x 97 to 102 from y 10.
            rocket[rocketGroupNumber].GetComponent<RocketSmasherScript>().SetRocket(new Vector3(cameraObj.transform.position.x + 10f + Random.Range(-3, 3), 10f, 0f));
            rocketGroupNumber++;
            // Slot 21 at count 10 and slot 20 at wrap are not among the Start pool. They are
            // placed at aimGroup[3]'s x at height 10.2 with their velocity cleared.
            if(rocketGroupNumber == 10)
            {
                rocket[21].GetComponent<Rigidbody2D>().velocity = new Vector2(0f, 0f);
                rocket[21].transform.position = new Vector3(aimGroup[3].transform.position.x, 10.2f, 0f);
                launchSound.Play();
            }
            if (rocketGroupNumber >= 20)
            {
                rocket[rocketGroupNumber].GetComponent<Rigidbody2D>().velocity = new Vector2(0f, 0f);
                rocket[rocketGroupNumber].transform.position = new Vector3(aimGroup[3].transform.position.x, 10.2f, 0f);
                launchSound.Play();
                // Wrapping at 20 shots calls in the laser about every 2.4 s of held fire.
                rocketGroupNumber = 0;
                //laser active
                LAZERSHOOTER4Active();
            }
            fireRocketCooldown = 0.12f;
            // Checked after the increment, so a fire rocket goes with the 5th and 15th shots of
            // each cycle; two per cycle use up the 50 in 25 cycles.
            if(rocketGroupNumber == 5 || rocketGroupNumber == 15)
            {
                if(fireRocketGroupNumber < 50)
                {
                    fireRocket[fireRocketGroupNumber].GetComponent<RocketFireVerticalScript>().Launch(new Vector3(cameraObj.transform.position.x + 10f + Random.Range(-3, 3), 10f, 0f));
                }
                if (fireRocketGroupNumber < 50)
                {
                    fireRocketGroupNumber++;
                }
            }
        }
    }
    void LAZERSHOOTER4Active()
    {
        // The active check ignores calls during a run. A run enters 20 right of the camera,
        // crosses to 30 left of it over 4 s, rises to y 12 in its last second, switches sound at 3
        // s and hides at 4 s.
        if (lAZERSHOOTER4Weapon.active == false)
        {
            lAZERSHOOTER4Weapon.active = true;
            lAZERSHOOTER4Weapon.transform.position = new Vector3(cameraObj.transform.position.x + 20f, 5.5f, 0f);
            lAZERSHOOTER4Weapon.transform.DOMoveX(cameraObj.transform.position.x - 30f, 4f);
            lAZERSHOOTER4Weapon.transform.DOMoveY(12f, 1f).SetDelay(3);
            Invoke("LAZERSHOOTER4Up", 3f);
            Invoke("CancelLAZERSHOOTER4", 4f);
            rocketEffect[2].Play();
        }
    }
    void LAZERSHOOTER4Up()
    {
        rocketEffect[2].Stop();
        rocketEffect[3].Play();
    }
    void CancelLAZERSHOOTER4()
    {
        lAZERSHOOTER4Weapon.active = false;
    }
    void CinematicsPause()
    {
        Cinematics.Pause();
    }
    void PlayerPose()
    {
        // Invoked 2.5 s after the trigger; PlayerMove follows at 4 s and enables the isPlayerMove
        // blocks in Update.
        nell_Script.isPose = true;
        eyestar.active = true;
    }
    void PlayerMove()
    {
        nell_Script.isPose = false;
        isPlayerMove = true;
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Disabling this object's BoxCollider2D makes the clear run once. Move input is released,
        // horizontal velocity is zeroed, and rooms 0 to 10 get height 100 while room 11 gets 0, so
        // Rooms needs at least 12 entries.
        if(collision.name == "Nell")
        {
            isClear = true;
            GetComponent<BoxCollider2D>().enabled = false;
            PlayerPrefs.SetInt("BGM_Loop", 0);
            Instantiate(clearSound, new Vector3(0f, 0f, 0f), Quaternion.identity);
            nell_Script.isStageClear = true;
            Invoke("PlayerPose", 2.5f);
            Invoke("PlayerMove", 4f);
            nell_Script.LeftMoveButtonUp();
            nell_Script.RightMoveButtonUp();
            playerRigidbody2D.velocity = new Vector2(0f, playerRigidbody2D.velocity.y);
            nell_Script.isGetPan = false;
            nell_Script.itemButton[2].active = false;
            nell_Script.hurtArea.gameObject.active = false;
            for (int i = 0; i < 11; i++)
            {
                proCamera2DRooms.Rooms[i].Dimensions.y = 100f;
            }
            proCamera2DRooms.Rooms[11].Dimensions.y = 0f;
        }
    }
    public void KeyDown()
    {
        // Hold-to-fire: KeyUp clears this, and so does the final clear block.
        isFire = true;
    }
    public void KeyUp()
    {
        isFire = false;
    }
    void EnemyDeactive()
    {
        // Each entry is deactivated in turn; an entry that throws is skipped and the loop
        // continues.
        for(int i = 0; i < enemyObjects.Length; i++)
        {
            try
            {
                enemyObjects[i].active = false;
            }
            catch
            {
                
            }
            print(i);
        }
    }
}
