/*
 * Runs a position-triggered cutscene in a fixed order. When keyMouse reaches x 308 it is frozen.
 * The player in keyMouseAnim[10] is then walked to x 303 and pinned there. A chain of Invoke
 * callbacks reveals sprites, gives the five mice a new action, opens two dialogues and finally
 * hands control back. Update and the callbacks share cutsceneStep: Update moves it 0→1→2 and 3→4,
 * and the callbacks set it to 3 and 5. Update also runs two BGM volume fades from flags the
 * callbacks set.
 */
using Com.LuisPedroFonseca.ProCamera2D;
using DG.Tweening;
using UnityEngine;

public class KeyMouseEvolutionScript1_4 : MonoBehaviour
{
    [SerializeField]
    private GameObject keyMouse;
    [SerializeField]
    private GameObject[] keyMouseAnim;
    [SerializeField]
    private MouseScript[] mouseGroup;
    [SerializeField]
    private bool isShadow;
    [SerializeField]
    private GameObject mouseShadow;
    /// <summary>
    /// Stage of the cutscene. 0 means waiting for keyMouse, 1 means keyMouse is frozen, 2 means the
    /// reveal is playing, 3 means the first dialogue is open, 4 means the god is leaving and 5
    /// means the second dialogue is open.
    /// </summary>
    private int cutsceneStep;
    /// <summary>
    /// Seconds left before the next shadow spawns while isShadow is set.
    /// </summary>
    private float shadowCDTime;
    [SerializeField]
    private TalkBoxGroupScript talkBoxGroup;
    [SerializeField]
    private BGMVolumeCtrlScript bGMVolumeCtrlScript;
    [SerializeField]
    private BGMVolumeCtrlScript bGMVolumeCtrlScript2;
    [SerializeField]
    private AudioSource audioSourceMouse;
    private bool isBGMFadeOut;
    private bool isBGM2FadeOut;

    private void Start()
    {
        // Replaces the inspector value with the component on the object named "BGM". If no such
        // object exists, Find returns null and the GetComponent call throws.
        bGMVolumeCtrlScript = GameObject.Find("BGM").GetComponent<BGMVolumeCtrlScript>();
    }

    private void Update()
    {
        _ = isWaitMouseGod;
        if (isShadow)
        {
            // Resetting to 0.075 after each spawn gives about 13 shadows per second, each placed
            // at keyMouseAnim[5]'s current position.
            shadowCDTime -= 1f * Time.deltaTime;
            if (shadowCDTime < 0f)
            {
                shadowCDTime = 0.075f;
                Instantiate(mouseShadow, new Vector2(keyMouseAnim[5].transform.position.x, keyMouseAnim[5].transform.position.y), Quaternion.identity);
            }
        }
        // The cutsceneStep == 0 test makes this block run once. It also stops MouseScript from
        // acting further by giving it action -999.
        if (keyMouse.transform.position.x >= 308f && cutsceneStep == 0)
        {
            cutsceneStep = 1;
            keyMouse.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeAll;
            keyMouse.GetComponent<MouseScript>().actionNumber = -999;
        }
        // Between x 298 and 303, the player's input control is switched off and the player is
        // pushed right at 6 units per second, keeping its vertical speed. This walks the player to
        // x 303 whatever its input.
        if (keyMouseAnim[10].transform.position.x > 298f && keyMouseAnim[10].transform.position.x < 303f && cutsceneStep < 3)
        {
            keyMouseAnim[10].GetComponent<Nell_Script>().isCanCtrlMoveSys = false;
            keyMouseAnim[10].GetComponent<Rigidbody2D>().velocity = new Vector2(6f, keyMouseAnim[10].GetComponent<Rigidbody2D>().velocity.y);
            keyMouseAnim[11].active = false;
            keyMouseAnim[12].active = false;
        }
        // At x 303 or beyond, held inputs are cleared and X is frozen. This pins the player in
        // place until step 3 while still letting it fall.
        if (keyMouseAnim[10].transform.position.x >= 303f && cutsceneStep < 3)
        {
            keyMouseAnim[10].GetComponent<Nell_Script>().isRightButtonPush = false;
            keyMouseAnim[10].GetComponent<Nell_Script>().isLeftButtonPush = false;
            keyMouseAnim[10].GetComponent<Rigidbody2D>().velocity = new Vector2(0f, keyMouseAnim[10].GetComponent<Rigidbody2D>().velocity.y);
            keyMouseAnim[10].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
        }
        // Needs both keyMouse frozen (step 1) and the player at x 303. These can happen in either
        // order; the reveal starts on whichever frame has both.
        if (cutsceneStep == 1 && keyMouseAnim[10].transform.position.x >= 303f)
        {
            cutsceneStep = 2;
            keyMouseAnim[0].active = false;
            keyMouseAnim[1].active = true;
            keyMouse.transform.DOMoveY(0.5f, 1f);
            keyMouseAnim[2].active = true;
            keyMouseAnim[2].transform.DOScale(new Vector3(1f, 1f, 1f), 2f);
            keyMouseAnim[2].GetComponent<SpriteRenderer>().DOFade(1f, 1f);
            keyMouseAnim[3].active = true;
            keyMouseAnim[3].transform.DOScale(new Vector3(1f, 1f, 1f), 2f);
            keyMouseAnim[3].GetComponent<SpriteRenderer>().DOFade(1f, 2f);
            // The text sprite shows 2 seconds into the reveal and hides 1 second later, which
            // triggers the next stage.
            Invoke("Write1_4Show", 2f);
            Invoke("Write1_4Hide", 3f);
            keyMouseAnim[8].active = true;
        }
        // Volume drops or climbs by 1 per second. The bound is tested before the change, so it can
        // overshoot by one frame. For example, 0.01 minus a 0.02 frame ends at -0.01.
        if (isBGMFadeOut && bGMVolumeCtrlScript.adjustVolume >= 0f)
        {
            bGMVolumeCtrlScript.adjustVolume -= 1f * Time.deltaTime;
        }
        else if (!isBGMFadeOut && bGMVolumeCtrlScript.adjustVolume <= 1f)
        {
            bGMVolumeCtrlScript.adjustVolume += 1f * Time.deltaTime;
        }
        // The second track only ever falls, with no lower bound checked here.
        if (isBGM2FadeOut)
        {
            bGMVolumeCtrlScript2.adjustVolume -= 1f * Time.deltaTime;
        }
        // Waits for the first dialogue to close. Step 4 blocks this test and the next one until
        // MouseGodLeaveTalk sets step 5.
        if (cutsceneStep == 3 && !talkBoxGroup.isShow)
        {
            cutsceneStep = 4;
            MouseGodLeave();
        }
        // Runs once the second dialogue closes. Player control and X movement come back, the first
        // BGM fades back in and the second fades out.
        if (!talkBoxGroup.isShow && cutsceneStep == 5)
        {
            keyMouseAnim[10].GetComponent<Nell_Script>().isCanCtrlMoveSys = true;
            keyMouseAnim[10].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
            isBGMFadeOut = false;
            isBGM2FadeOut = true;
            // The 2.6-second sink finishes before the object is destroyed at 3 seconds.
            transform.DOMoveY(-12f, 2.6f);
            // The ProCamera2DRooms component on keyMouseAnim[13] must have at least 11 rooms. The
            // heights of rooms 9 and 10 are set to 100 and 0.
            keyMouseAnim[13].GetComponent<ProCamera2DRooms>().Rooms[9].Dimensions.y = 100f;
            keyMouseAnim[13].GetComponent<ProCamera2DRooms>().Rooms[10].Dimensions.y = 0f;
            Destroy(gameObject, 3f);
        }
    }

    /// <summary>
    /// Called 2 seconds after step 2 begins. It fades keyMouseAnim[4] in and swaps the active
    /// sprite from [8] to [7].
    /// </summary>
    private void Write1_4Show()
    {
        keyMouseAnim[4].GetComponent<SpriteRenderer>().DOFade(1f, 1f);
        keyMouseAnim[8].active = false;
        keyMouseAnim[7].active = true;
    }

    private void Write1_4Hide()
    {
        // Indexes 0 to 4 directly, so mouseGroup needs at least five entries.
        mouseGroup[0].actionNumber = -2;
        mouseGroup[1].actionNumber = -2;
        mouseGroup[2].actionNumber = -2;
        mouseGroup[3].actionNumber = -2;
        mouseGroup[4].actionNumber = -2;
        keyMouseAnim[6].active = true;
        keyMouse.active = false;
        keyMouseAnim[5].active = true;
        keyMouseAnim[4].GetComponent<SpriteRenderer>().DOFade(0f, 1f);
        // The first dialogue starts 2 seconds later, which is 5 seconds after the reveal. The
        // first BGM starts fading out now.
        Invoke("MouseGodTalk", 2f);
        isBGMFadeOut = true;
    }

    private void MouseGodTalk()
    {
        audioSourceMouse.Play();
        talkBoxGroup.isShow = true;
        talkBoxGroup.StartTalk("1-4-M1");
        // Step 3 is set only after StartTalk. This way Update's test for a closed dialogue applies
        // to this conversation.
        cutsceneStep = 3;
    }

    private void MouseGodLeave()
    {
        // Turning the object off and back on in one call runs its OnDisable and OnEnable handlers.
        keyMouseAnim[7].active = false;
        keyMouseAnim[7].active = true;
        isWaitMouseGod = false;
        isShadow = true;
        keyMouseAnim[5].GetComponent<Animator>().Play("MouseGodIdle");
        // The god rises to y 30 over 2 seconds, speeding up with InCirc. isShadow stays true from
        // here, so shadows keep spawning along its path.
        keyMouseAnim[5].transform.DOMoveY(30f, 2f).SetEase(Ease.InCirc);
        keyMouseAnim[6].GetComponent<SpriteRenderer>().DOFade(0f, 1f).SetDelay(2.2f);
        // The second dialogue starts as the 2-second rise ends.
        Invoke("MouseGodLeaveTalk", 2f);
    }

    private void MouseGodLeaveTalk()
    {
        talkBoxGroup.isShow = true;
        talkBoxGroup.StartTalk("1-4-M5");
        cutsceneStep = 5;
    }

    private bool isWaitMouseGod = true;
}
