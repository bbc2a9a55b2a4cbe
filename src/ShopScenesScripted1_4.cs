/*
 * Runs the fourth shop cutscene, which ends by loading another scene instead of handing over to
 * the playable Nell. Start calls Action1 at once, and Nell and Leo walk for 5 s. Both idle at 5 s,
 * Nell poses with dialogue D1 at 6 s, and at 8 s Leo mocks while the talk box is hidden. At 11 s,
 * Action5 restarts the music and shows dialogue D2. Other public steps set expressions, show and
 * fade the tea image, and make Nell jump.
 */
using UnityEngine;
using DG.Tweening;
using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ShopScenesScripted1_4 : ShopScenesScriptCtrl
{
    [SerializeField]
    private ShopScenesNellAnimatorScript shopScenesNellAnimatorScript;
    [SerializeField]
    private ShopScenesLeoAnimatorScript shopScenesLeoAnimatorScript;
    [SerializeField]
    private GameObject[] bmgCtrlGroup;
    [SerializeField]
    Image teaImage;
    [SerializeField]
    private AudioSource[] otherEffectSound;

    void Awake()
    {
        platformCollider.active = false;
    }

    void Start()
    {
        exitArea.active = false;
        platformCollider.active = false;
        shopCharacter.active = false;
        Action1();
    }

    void Update()
    {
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
        shopScenesNellAnimatorScript.PlayNellAction("Move");
        // Both 5 s linear tweens end just as Action2 runs 5 s later.
        shopScenesNellAnimatorScript.transform.DOLocalMoveX(-18.75f, 5).SetEase(Ease.Linear);
        // Move, Idle and Pose are not in PlayLeoAction's list, so for Leo they reach only
        // shopPlayerAnim.
        shopScenesLeoAnimatorScript.PlayLeoAction("Move");
        shopScenesLeoAnimatorScript.transform.DOLocalMoveX(-16.25f, 5).SetEase(Ease.Linear);
        Invoke("Action2", 5);
    }

    private void Action2()
    {
        shopScenesNellAnimatorScript.PlayNellAction("Idle");
        shopScenesLeoAnimatorScript.PlayLeoAction("Idle");
        shopScenesLeoAnimatorScript.transform.localScale = new Vector3(1,1,1);
        Invoke("Action3", 1);
    }

    private void Action3()
    {
        shopScenesNellAnimatorScript.PlayNellAction("Pose");
        talkBoxGroup.isShow = true;
        talkBoxGroup.StartTalk("Shop-1-D1");
        bmgCtrlGroup[0].transform.DOLocalMoveX(0, 1);
        otherEffectSound[1].Play();
        Invoke("Action4", 2);
    }

    public void Action4()
    {
        shopScenesLeoAnimatorScript.PlayLeoAction("Mockery");
        // Hides the talk box for 3 s, until Action5 shows it again with dialogue D2.
        talkBoxGroup.isShow = false;
        Invoke("Action5", 3);
    }

    private void Action5()
    {
        bmgCtrlGroup[1].GetComponent<AudioSource>().Stop();
        talkBoxGroup.isShow = true;
        shopScenesLeoAnimatorScript.PlayLeoAction("Pose");
        talkBoxGroup.StartTalk("Shop-1-D2");
        bmgCtrlGroup[0].transform.DOLocalMoveX(1, 0);
        bmgCtrlGroup[1].GetComponent<AudioSource>().Play();
    }

    public void Action6()
    {
        shopScenesLeoAnimatorScript.PlayLeoAction("Sumg");
    }

    public void Action7()
    {
        shopScenesNellAnimatorScript.PlayNellAction("Duck");
        teaImage.gameObject.active = true;
        // The tea fades in over 1 s with effect sound 2. Action8 fades it out over 1 s and stops
        // the sound, leaving the image active at alpha 0.
        teaImage.DOFade(1, 1);
        otherEffectSound[2].Play();
    }

    public void Action8()
    {
        shopScenesLeoAnimatorScript.PlayLeoAction("Beye");
        teaImage.DOFade(0, 1);
        otherEffectSound[2].Stop();
    }

    public void Action9()
    {
        shopScenesNellAnimatorScript.PlayNellAction("Idle");
    }

    public void Action10()
    {
        shopScenesLeoAnimatorScript.PlayLeoAction("Thinking");
    }

    public void Action11()
    {
        // Starts the jump check and launches Nell upward at 10 units/s with effect sound 0.
        shopScenesNellAnimatorScript.jumpCheckON();
        shopScenesNellAnimatorScript.GetComponent<Rigidbody2D>().velocity = new Vector2(0f, 10f);
        otherEffectSound[0].Play();
    }

    public void Action12()
    {
        shopScenesLeoAnimatorScript.PlayLeoAction("Beye");
    }

    public void Action13()
    {
        shopScenesLeoAnimatorScript.PlayLeoAction("Mockery");
    }

    public void Action14()
    {
        shopScenesLeoAnimatorScript.PlayLeoAction("Speechless");
    }

    public void Action15()
    {
        shopScenesLeoAnimatorScript.PlayLeoAction("Idle");
    }

    public void Action16()
    {
        animatorFadeOut.Play("NoFade");
        animatorFadeOut.gameObject.active = true;
        animatorFadeOut.Play("FadeIn");
        // The completion flag StoryComplete1-4 is stored at the start of the fade rather than
        // after it.
        PlayerPrefs.SetInt("StoryComplete1-4", 1);
        Invoke("Action21", 2);
        bmgCtrlGroup[0].transform.DOLocalMoveX(0, 1.5f);
    }

    public void Action21()
    {
        // Loads the scene at build index 1, which ends this cutscene.
        SceneManager.LoadScene(1);
    }
}
