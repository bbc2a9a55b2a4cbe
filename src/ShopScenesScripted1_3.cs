/*
 * Runs the third shop cutscene with timed steps and two per-frame rules in Update. Start hides the
 * exit, platform collider and shop character, then calls Action1 after 1 s; Awake only hides the
 * platform collider. While isNellMove is set, Nell is driven to the right. nellWalkState goes from
 * 0 to 1 in Action6, and from 1 to 2 once she passes local x -10.7, which starts Leo's look-around
 * in Action7. The ending stores StoryComplete1-3, places the playable Nell at a fixed spot and
 * restarts the music before the parent object is switched off.
 */
using UnityEngine;
using DG.Tweening;
using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ShopScenesScripted1_3 : ShopScenesScriptCtrl {
    [SerializeField]
    private ShopScenesNellAnimatorScript shopScenesNellAnimatorScript;
    [SerializeField]
    private ShopScenesLeoAnimatorScript shopScenesLeoAnimatorScript;
    [SerializeField]
    private AudioSource[] otherEffectSound;
    [SerializeField]
    private bool isNellMove;
    private int nellWalkState;
    [SerializeField]
    private GameObject[] bmgCtrlGroup;

    void Awake()
    {
        platformCollider.active = false;
    }

    void Start()
    {
        exitArea.active = false;
        platformCollider.active = false;
        shopCharacter.active = false;
        Invoke("Action1", 1);
    }

    void Update()
    {
        if (isNellMove)
        {
            // Both velocity components are set every frame, so while the flag is set Nell moves
            // right at 3 units/s and her vertical speed is zeroed.
            shopScenesNellAnimatorScript.GetComponent<Rigidbody2D>().velocity = new Vector2(3, 0);
        }
        if (nellWalkState == 1 && shopScenesNellAnimatorScript.transform.localPosition.x > -10.7f)
        {
            // Setting the state to 2 first makes the check fail on later frames, so Action7 runs
            // once unless Action6 sets the state back to 1.
            nellWalkState = 2;
            Action7();
        }
        if (animatorFadeOut.gameObject.active)
        {
            UpdateFadeOut();
        }
    }

    private void UpdateFadeOut()
    {
        animatorStateInfo = animatorFadeOut.GetCurrentAnimatorStateInfo(0);
        if (animatorStateInfo.normalizedTime > 1f && animatorStateInfo.IsName("FadeInOut"))
        {
            animatorFadeOut.gameObject.active = false;
        }
    }

    private void Action1()
    {
        shopScenesNellAnimatorScript.PlayNellAction("JumpDown");
        shopScenesNellAnimatorScript.jumpCheckON();
        // The 0.69 s tween matches the 0.69 s delay to Action2, so dialogue C1 starts as Nell
        // reaches local x -18.34.
        shopScenesNellAnimatorScript.transform.DOLocalMoveX(-18.34f, 0.69f).SetEase(Ease.Linear);
        shopScenesNellAnimatorScript.GetComponent<Rigidbody2D>().velocity = new Vector2(0f, 10f);
        bgmSound.Play();
        otherEffectSound[0].Play();
        Invoke("Action2", 0.69f);
        animatorFadeOut.Play("FadeInOut");
    }

    private void Action2()
    {
        talkBoxGroup.isShow = true;
        talkBoxGroup.StartTalk("Shop-1-C1");
    }

    public void Action3()
    {
        shopScenesLeoAnimatorScript.PlayLeoAction("Sumg");
    }

    public void Action4()
    {
        shopScenesLeoAnimatorScript.PlayLeoAction("Speechless");
    }

    public void Action5()
    {
        // Ends the jump check that Action1 turned on.
        shopScenesNellAnimatorScript.jumpCheckOff();
        shopScenesLeoAnimatorScript.PlayLeoAction("Mockery");
        ShakePreset ProCamera2DShake2 = ProCamera2DShake.Instance.ShakePresets[0];
        ProCamera2DShake.Instance.Shake(ProCamera2DShake2);
        shopScenesNellAnimatorScript.PlayNellAction("Move");
        isNellMove = true;
        otherEffectSound[1].Play();
    }

    public void Action6()
    {
        nellWalkState = 1;
    }

    /// <summary>
    /// Leo's x scale flips once a second: -1, 1, -1, 1 across Action7 to Action10. Action11 then
    /// starts dialogue C10 4 s after this call.
    /// </summary>
    private void Action7()
    {
        shopScenesLeoAnimatorScript.PlayLeoAction("Sus");
        Invoke("Action8", 1);
        shopScenesLeoAnimatorScript.transform.localScale = new Vector3(-1, 1, 1);
        bmgCtrlGroup[0].transform.DOLocalMoveX(0, 2);
    }

    private void Action8()
    {
        Invoke("Action9", 1);
        shopScenesLeoAnimatorScript.transform.localScale = new Vector3(1, 1, 1);
    }

    private void Action9()
    {
        Invoke("Action10", 1);
        shopScenesLeoAnimatorScript.transform.localScale = new Vector3(-1, 1, 1);
    }

    private void Action10()
    {
        Invoke("Action11", 1);
        shopScenesLeoAnimatorScript.transform.localScale = new Vector3(1, 1, 1);
    }

    public void Action11()
    {
        talkBoxGroup.isShow = true;
        talkBoxGroup.StartTalk("Shop-1-C10");
        shopScenesLeoAnimatorScript.PlayLeoAction("SUStalk");
        PlayRandomVoice();
    }

    public void Action12()
    {
        shopScenesLeoAnimatorScript.PlayLeoAction("Talkoffended");
    }

    public void PlayAmbientSound()
    {
        otherEffectSound[5].Play();
    }

    /// <summary>
    /// Sound 5 must carry a BGMVolumeCtrlScript; it is disabled before the volume tweens to 0 over
    /// 1 s.
    /// </summary>
    public void FadeOutAmbientSound()
    {
        otherEffectSound[5].GetComponent<BGMVolumeCtrlScript>().enabled = false;
        otherEffectSound[5].DOFade(0f, 1f);
    }

    public void Action13()
    {
        shopScenesLeoAnimatorScript.PlayLeoAction("SUStalk");
    }

    public void Action14()
    {
        Invoke("Action15", 2);
    }

    private void Action15()
    {
        talkBoxGroup.isShow = true;
        talkBoxGroup.StartTalk("Shop-1-C28");
    }

    public void Action16()
    {
        shopScenesLeoAnimatorScript.PlayLeoAction("Thinking");
    }

    public void LeoSus()
    {
        shopScenesLeoAnimatorScript.PlayLeoAction("Sus");
    }


    public void Action20()
    {
        animatorFadeOut.Play("NoFade");
        animatorFadeOut.gameObject.active = true;
        animatorFadeOut.Play("FadeIn");
        Invoke("Action21", 2);
    }

    private void Action21()
    {
        // A zero-duration tween sets the overlay's local x to -12.4.
        animatorFadeOut.transform.DOLocalMoveX(-12.4f, 0);
        for (int i = 0; i < characterGroup.Length; i++)
        {
            characterGroup[i].active = false;
        }
        exitArea.active = true;
        shopCharacter.active = true;
        // Here the playable Nell gets a fixed local position and faces left (x scale -1), rather
        // than taking cutscene Nell's position.
        nellPlayer.transform.localPosition = new Vector3(12.62001f, -0.8699998f, 0);
        nellPlayer.transform.localScale = new Vector3(-1, 1, 1);
        animatorFadeOut.Play("FadeInOut");
        PlayerPrefs.SetInt("StoryComplete1-3", 1);
        // The platform collider returns after 0.5 s through Action23, before the parent is
        // switched off at 2 s.
        Invoke("Action23", 0.5f);
        Invoke("Action22", 2);
        Action18();
    }

    private void Action23()
    {
        platformCollider.active = true;
    }

    private void Action22()
    {
        transform.parent.gameObject.active = false;
    }

    /// <summary>
    /// Stop then Play restarts element 1's music from its start, with element 0 set to local x 1 at
    /// once.
    /// </summary>
    public void Action18()
    {
        bmgCtrlGroup[1].GetComponent<AudioSource>().Stop();
        bmgCtrlGroup[0].transform.DOLocalMoveX(1, 0);
        bmgCtrlGroup[1].GetComponent<AudioSource>().Play();
    }

    public void PlayRandomVoice()
    {
        // Random.Range with ints excludes 4, so it returns 0 to 3. A 1 plays sound 2, a 2 plays
        // sound 3, and 0 and 3 both fall to sound 4, so sound 4 plays half the time.
        switch (Random.Range(0, 4))
        {
            case 1:
                otherEffectSound[2].Play();
                break;
            case 2:
                otherEffectSound[3].Play();
                break;
            default:
                otherEffectSound[4].Play();
                break;
        }
    }

}
