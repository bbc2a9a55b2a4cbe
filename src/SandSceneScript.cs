/*
 * Plays a scripted cutscene with DOTween moves, Animator states, sounds and talk boxes. Start sets
 * the camera target and schedules Action1 to Action10 at fixed seconds by Invoke. The public steps
 * from Action11 on are not scheduled in this class: each is entered by an outside call, then may
 * chain to later steps by Invoke. Update reads the shared flags isShake, isJump and isMove that
 * those steps set. Action33 ends the scene by fading out and loading build index 1. Invoke finds
 * methods by their string names, so renaming a step breaks its chain without a compile error.
 */
using UnityEngine;
using DG.Tweening;

public class SandSceneScript : MonoBehaviour
{

    [SerializeField] private Com.LuisPedroFonseca.ProCamera2D.ProCamera2D proCamera2D;
    [SerializeField] private Com.LuisPedroFonseca.ProCamera2D.CameraTarget cameraTarget;
    [SerializeField] private GameObject crabout;
    [SerializeField] private GameObject craboutTar;
    [SerializeField] private CameraShakeCheck cameraShakeCheck;
    [SerializeField] private CameraFollow cameraFollow;
    [SerializeField] private GameObject targetShake;
    [SerializeField] private bool isShake;
    [SerializeField] private GameObject sailboat;
    [SerializeField] private GameObject floatingbarrel;
    [SerializeField] private GameObject explosion;
    [SerializeField] private GameObject nell;
    [SerializeField] private GameObject nellTail;
    [SerializeField] private AudioSource jumpSound;
    [SerializeField] private AudioSource littleJumpSound;
    [SerializeField] private GameObject leo;
    [SerializeField] private AudioSource jumpBigSound;
    [SerializeField] private GameObject leoMask;
    [SerializeField] private bool isJump;
    [SerializeField] private TalkBoxGroupScript talkBoxGroupScript;
    [SerializeField] private bool isMove;
    [SerializeField] private FadeInOutScript fadeAll;
    [SerializeField] private SandSoundFadeIn sandSoundFadeIn;

    // Use this for initialization
    void Start()
    {
        // This overwrites the first entry, so CameraTargets must already hold at least one.
        proCamera2D.CameraTargets[0] = cameraTarget;
        // The 7 s linear slide ends just as Action1 switches the crab to CraboutIdle.
        crabout.transform.DOMoveX(-3.59f, 7f).SetEase(Ease.Linear);
        // This uses the default ease and finishes at 9 s, when Action2 starts.
        craboutTar.transform.DOMoveX(-3.29f, 9f);
        // Times are seconds after Start. Action4 at 11.03 follows the 0.03 s sailboat tween begun
        // at 11. Action6 at 12.38 equals 11.53 plus Action5's 0.25 s and 0.6 s crab moves.
        Invoke("Action1", 7);
        Invoke("Action2", 9);
        Invoke("Action3", 11);
        Invoke("Action4", 11.03f);
        Invoke("Action5", 11.53f);
        Invoke("Action6", 12.38f);
        Invoke("Action7", 14);
        Invoke("Action8", 14.5f);
        Invoke("Action9", 16.5f);
        Invoke("Action10", 17.5f);


    }

    // Update is called once per frame
    void Update()
    {
        if (isShake)
        {
            // shakeForce tracks the local x of targetShake, so tweening that object ramps the
            // shake. Nothing in this class clears isShake; after Action4 the force settles at 0.
            cameraFollow.shakeForce = targetShake.transform.localPosition.x;
        }
        if (isJump)
        {
            // While Nell falls faster than 1 unit/s and is still above the ground line y = -1.8,
            // the fall animation plays. While she is rising, neither branch runs.
            if (nell.GetComponent<Rigidbody2D>().velocity.y < -1 && nell.transform.localPosition.y > -1.8f)
            {
                nell.GetComponent<Animator>().Play("JumpDown");
                nellTail.GetComponent<Animator>().Play("JumpDown");
            }
            else if (nell.transform.localPosition.y <= -1.8f)
            {
                // On landing, gravity and vertical speed are zeroed and y is snapped to -1.8, so
                // Nell rests there with no collider needed. Clearing isJump limits this to once
                // per jump.
                nell.GetComponent<Rigidbody2D>().gravityScale = 0;
                nell.GetComponent<Rigidbody2D>().velocity = new Vector2(nell.GetComponent<Rigidbody2D>().velocity.x, 0);
                nell.transform.localPosition = new Vector3(nell.transform.localPosition.x, -1.8f, nell.transform.localPosition.z);
                nell.GetComponent<Animator>().Play("Idle");
                nellTail.GetComponent<Animator>().Play("Idle");
                isJump = false;
            }
        }
        if (isMove)
        {
            // This is set every frame while isMove holds, so it overrides any other horizontal
            // velocity given to either body.
            nell.GetComponent<Rigidbody2D>().velocity = new Vector2(3f, 0);
            leo.GetComponent<Rigidbody2D>().velocity = new Vector2(3f, 0);
        }
    }

    private void Action1()
    {
        crabout.GetComponent<Animator>().Play("CraboutIdle");
    }

    private void Action2()
    {
        cameraShakeCheck.shakeTime = 99f;
        isShake = true;
        // Over 2 s the shake force climbs to 0.1 and peaks at 11 s, when the sailboat moves.
        targetShake.transform.DOLocalMoveX(0.1f, 2f);
    }

    private void Action3()
    {
        // The 0.03 s duration makes this almost an instant jump to x = -9.29.
        sailboat.transform.DOMoveX(-9.29f, 0.03f).SetEase(Ease.Linear);
    }

    private void Action4()
    {
        // Random.Range with ints excludes the upper bound, so the index stays within 0..Count-1.
        // The list needs at least one preset.
        var target = Com.LuisPedroFonseca.ProCamera2D.ProCamera2DShake.Instance.ShakePresets[Random.Range(0, Com.LuisPedroFonseca.ProCamera2D.ProCamera2DShake.Instance.ShakePresets.Count)];
        Com.LuisPedroFonseca.ProCamera2D.ProCamera2DShake.Instance.Shake(target);
        // After a 1 s delay the force falls back to 0 over 1 s, from 12.03 s to 13.03 s.
        targetShake.transform.DOLocalMoveX(0f, 1f).SetDelay(1);
        floatingbarrel.active = false;
        explosion.active = true;
        crabout.GetComponent<Animator>().Play("CraboutScare");
    }

    private void Action5()
    {
        // The negative x scale flips the crab, and z is reset to 0 before the move tweens start.
        crabout.transform.localScale = new Vector3(-1f, 1f, 1f);
        crabout.GetComponent<Animator>().Play("CraboutEscape");
        crabout.transform.position = new Vector3(crabout.transform.position.x, crabout.transform.position.y, 0f);
        // The escape takes two legs, 0.25 s to (-2.4, -2.05) and then 0.6 s to x = 2.17, for 0.85
        // s in total. Action6 hides the crab right after.
        crabout.transform.DOMove(new Vector3(-2.4f, -2.05f, 0), 0.25f).SetEase(Ease.Linear);
        crabout.transform.DOMoveX(2.17f, 0.6f).SetDelay(0.25f).SetEase(Ease.Linear);
    }

    private void Action6()
    {
        crabout.active = false;
    }

    private void Action7()
    {
        nell.GetComponent<Animator>().Play("Move");
        nellTail.GetComponent<Animator>().Play("Move");
        nell.transform.DOLocalMoveX(-2.48f, 0.5f);
    }

    private void Action8()
    {
        // Sorting order 5 draws Nell and her tail above sprites with a lower order in the same
        // layer.
        nell.GetComponent<SpriteRenderer>().sortingOrder = 5;
        nellTail.GetComponent<SpriteRenderer>().sortingOrder = 5;
        // Three hops start at 0, 0.25 and 0.5 s. Each raises y (-2.1, -1.6, -1.1), steps x 0.1
        // further left and plays the little jump sound, once by direct call and twice by Invoke.
        nell.transform.DOLocalMoveY(-2.1f, 0.2f);
        nell.transform.DOLocalMoveX(-2.58f, 0.2f).SetEase(Ease.Linear);
        Action8J();
        nell.transform.DOLocalMoveY(-1.6f, 0.25f).SetDelay(0.25f);
        nell.transform.DOLocalMoveX(-2.68f, 0.2f).SetDelay(0.25f).SetEase(Ease.Linear);
        Invoke("Action8J", 0.25f);
        nell.transform.DOLocalMoveY(-1.1f, 0.25f).SetDelay(0.5f);
        nell.transform.DOLocalMoveX(-2.78f, 0.2f).SetDelay(0.5f).SetEase(Ease.Linear);
        Invoke("Action8J", 0.5f);
        // From 0.75 s Nell runs to x = 2.7 over 1.25 s, finishing at 14.5 + 2.0 = 16.5 s, when
        // Action9 sets Idle.
        nell.transform.DOLocalMoveX(2.7f, 1.25f).SetDelay(0.75f).SetEase(Ease.Linear);
        Invoke("Action8_1", 0.75f);
    }

    private void Action8J()
    {
        littleJumpSound.Play();
    }

    private void Action8_1()
    {
        nell.transform.localScale = new Vector3(-1, 1, 1);
    }

    private void Action9()
    {
        nell.GetComponent<Animator>().Play("Idle");
        nellTail.GetComponent<Animator>().Play("Idle");
    }

    public void Action10()
    {
        // The talk box must be shown before StartTalk. This is the last step Start schedules.
        talkBoxGroupScript.isShow = true;
        talkBoxGroupScript.StartTalk("Sand1-1-1");
    }

    public void Action11()
    {
        // Idle resets after 1 s, and the shooting line follows after 2 s.
        Invoke("Action11_1", 1);
        Invoke("Action12", 2);
    }

    public void Action11_1()
    {
        nell.GetComponent<Animator>().Play("Idle");
        nellTail.GetComponent<Animator>().Play("Idle");
    }

    public void Action12()
    {
        nell.GetComponent<Animator>().Play("Shoot");
        nellTail.GetComponent<Animator>().Play("Shoot");
        talkBoxGroupScript.isShow = true;
        talkBoxGroupScript.StartTalk("Sand1-1-3");
    }

    public void Action13()
    {
        nell.GetComponent<Animator>().Play("Idle");
        nellTail.GetComponent<Animator>().Play("Idle");
        Invoke("Action14", 1);
    }

    public void Action14()
    {
        nell.GetComponent<Animator>().Play("JumpUp");
        nellTail.GetComponent<Animator>().Play("JumpUp");
        // Gravity 3 with an upward speed of 18 gives the jump arc. The x tween to 7.77 runs 1.28 s
        // alongside the physics, and isJump lets Update land Nell at y = -1.8.
        nell.GetComponent<Rigidbody2D>().gravityScale = 3;
        nell.GetComponent<Rigidbody2D>().velocity = new Vector2(nell.GetComponent<Rigidbody2D>().velocity.x, 18);
        nell.transform.DOLocalMoveX(7.77f, 1.28f).SetEase(Ease.Linear);
        jumpSound.Play();
        isJump = true;
        // Action15 runs at 1.5 s, after the 1.28 s horizontal tween has ended.
        Invoke("Action15", 1.5f);
    }

    public void Action15()
    {
        nell.GetComponent<Animator>().Play("Move");
        nellTail.GetComponent<Animator>().Play("Move");
        // Only x is replaced, so any remaining vertical motion stays. Action16 zeroes x after the
        // same 2 s that craboutTar takes to reach 1.5.
        nell.GetComponent<Rigidbody2D>().velocity = new Vector2(3, nell.GetComponent<Rigidbody2D>().velocity.y);
        craboutTar.transform.DOMoveX(1.5f, 2f).SetEase(Ease.Linear);
        Invoke("Action16", 2);
    }

    public void Action16()
    {
        nell.GetComponent<Animator>().Play("Idle");
        nellTail.GetComponent<Animator>().Play("Idle");
        nell.GetComponent<Rigidbody2D>().velocity = new Vector2(0, nell.GetComponent<Rigidbody2D>().velocity.y);
        talkBoxGroupScript.isShow = true;
        talkBoxGroupScript.StartTalk("Sand1-1-4");
    }

    public void Action17()
    {
        // Leo's entrance waits for this 2 s craboutTar move to finish.
        craboutTar.transform.DOMoveX(6f, 2f).SetEase(Ease.Linear);
        Invoke("Action18", 2);
    }

    public void Action18()
    {
        leo.GetComponent<Animator>().Play("JumpUp");
        // OutQuint makes the 0.5 s rise to y = 10.64 fast at first. Action19 waits a further 0.5 s
        // at the top.
        leo.transform.DOMoveY(10.64f, 0.5f).SetEase(Ease.OutQuint);
        jumpBigSound.Play();
        Invoke("Action19", 1);
    }

    public void Action19()
    {
        leo.GetComponent<Animator>().Play("JumpDown");
        leo.GetComponent<SpriteRenderer>().sortingOrder = 5;
        // Leo is raised to sorting order 5 and leoMask is destroyed for good, so this step works
        // only once.
        Destroy(leoMask);
        // A zero-length tween places Leo at x = 8.82 before the 0.5 s InQuart drop to y = -1.73.
        leo.transform.DOMoveX(8.82f, 0f);
        leo.transform.DOMoveY(-1.73f, 0.5f).SetEase(Ease.InQuart);
        // Action20, Action21 and Action22 follow 0.5 s apart: Duck, then Idle, then the next talk
        // 1.5 s after the landing began.
        Invoke("Action20", 0.5f);
    }

    public void Action20()
    {
        leo.GetComponent<Animator>().Play("Duck");
        Invoke("Action21", 0.5f);
    }

    public void Action21()
    {
        leo.GetComponent<Animator>().Play("Idle");
        Invoke("Action22", 0.5f);
    }

    public void Action22()
    {
        talkBoxGroupScript.isShow = true;
        talkBoxGroupScript.StartTalk("Sand1-1-5");
    }

    public void Action23()
    {
        Invoke("Action24", 1.5f);
    }

    public void Action24()
    {
        LeoSideEye();
        talkBoxGroupScript.isShow = true;
        talkBoxGroupScript.StartTalk("Sand1-1-8");
    }

    public void Action25()
    {
        Invoke("Action26", 2);
    }

    public void Action26()
    {
        talkBoxGroupScript.isShow = false;
    }

    public void Action27()
    {
        nell.GetComponent<Animator>().Play("Move");
        nellTail.GetComponent<Animator>().Play("Move");
        nell.transform.localScale = new Vector3(1, 1, 1);
        // With x scale 1, Nell faces right and walks to x = 10.5 over 3 s. Action28 fires as the
        // walk ends.
        nell.transform.DOLocalMoveX(10.5f, 3f).SetEase(Ease.Linear);
        Invoke("Action28", 3);
    }

    public void Action28()
    {
        nell.GetComponent<Animator>().Play("Idle");
        nellTail.GetComponent<Animator>().Play("Idle");
        // The Idle animation plays at 1.5× speed for 2 s, until Action29 restores speed 1 and
        // replays Idle.
        nell.GetComponent<Animator>().speed = 1.5f;
        nell.transform.localScale = new Vector3(-1, 1, 1);
        talkBoxGroupScript.isShow = true;
        talkBoxGroupScript.StartTalk("Sand1-1-15");
        Invoke("Action29", 2);
    }

    public void Action29()
    {
        nell.GetComponent<Animator>().Play("Idle");
        nellTail.GetComponent<Animator>().Play("Idle");
        nell.GetComponent<Animator>().speed = 1f;
    }

    public void Action30()
    {
        nell.GetComponent<Animator>().Play("Move");
        leo.GetComponent<Animator>().Play("Move");
        leo.transform.localScale = new Vector3(-1, 1, 1);
        // Setting isMove makes Update drive both bodies right at 3 units/s every frame from here
        // on.
        isMove = true;
        Invoke("Action31", 2);
    }

    public void Action31()
    {
        talkBoxGroupScript.StartTalk("Sand1-1-52");
        // Action32 and Action33 follow at 2 s steps, ending in the fade-out.
        Invoke("Action32", 2);
    }

    public void Action32()
    {
        talkBoxGroupScript.isShow = false;
        Invoke("Action33", 2);
    }

    public void Action33()
    {
        fadeAll.FadeIn2();
        // SandSoundFadeIn.FadeOut tweens its volume target to 0 over 2 s, matching the 2 s wait
        // before the scene load.
        sandSoundFadeIn.FadeOut();
        Invoke("MainMenuReturn", 2);
    }

    public void LeoSideEye()
    {
        leo.GetComponent<Animator>().Play("Seye");
    }

    public void NellJump()
    {
        // A smaller hop than Action14, with upward speed 3 and no horizontal speed. It relies on
        // Update's isJump branch to land at y = -1.8.
        nell.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 3);
        nell.GetComponent<Animator>().Play("JumpUp");
        nellTail.GetComponent<Animator>().Play("JumpUp");
        nell.GetComponent<Rigidbody2D>().gravityScale = 3;
        jumpSound.Play();
        isJump = true;
    }

    public void LeoMockery()
    {
        leo.GetComponent<Animator>().Play("Mockery");
    }

    public void LeoPokerface()
    {
        leo.GetComponent<Animator>().Play("Pokerface");
    }

    public void LeoColdsmile()
    {
        leo.GetComponent<Animator>().Play("Coldsmile");
    }

    public void LeoYey()
    {
        leo.GetComponent<Animator>().Play("Yey");
    }

    public void LeoSmug()
    {
        // The state name is passed exactly as written and must match the Animator state of that
        // name.
        leo.GetComponent<Animator>().Play("Sumg");
    }

    public void NellDuck()
    {
        nell.GetComponent<Animator>().Play("Duck");
        nellTail.GetComponent<Animator>().Play("Duck");
    }

    public void LeoPose()
    {
        leo.GetComponent<Animator>().Play("Pose");
    }

    public void NellIdle()
    {
        nell.GetComponent<Animator>().Play("Idle");
        nellTail.GetComponent<Animator>().Play("Idle");
    }

    private void MainMenuReturn()
    {
        // Loads the scene at build index 1 in the build settings.
        Application.LoadLevel(1);
    }

}
