/*
 * Runs the second shop cutscene, the one with the thrown tea, as Invoke-timed steps. Awake sets up
 * the scene as the first cutscene does and starts Action1 after 1 s. Every frame, Update hides the
 * finished fade overlay through the base CheckFadeOutEnd, keeps Leo from sinking below a fixed
 * height, and spins the tea image while isTeaRotate is set. bmgCtrlGroup works as a pair: element
 * 0's transform is moved along local x, and element 1's AudioSource is started and stopped. The
 * ending stores StoryComplete1-2 and switches off the parent object.
 */
using UnityEngine;
using DG.Tweening;
using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ShopScenesScripted1_2 : ShopScenesScriptCtrl {
    [SerializeField]
    AudioSource explosionSound;
    [SerializeField]
    private ShopScenesNellAnimatorScript shopScenesNellAnimatorScript;
    [SerializeField]
    private ShopScenesLeoAnimatorScript shopScenesLeoAnimatorScript;
    [SerializeField]
    Image teaImage;
    [SerializeField]
    private AudioSource[] otherEffectSound;
    [SerializeField]
    private GameObject[] bmgCtrlGroup;
    [SerializeField]
    private bool isTeaRotate;

    void Awake()
    {
        bgmSound.Stop();
        exitArea.active = false;
        platformCollider.active = false;
        shopCharacter.active = false;
        Invoke("Action1", 1);
    }

    void Start()
    {

    }

    void Update()
    {
        if (animatorFadeOut.gameObject.active)
        {
            CheckFadeOutEnd();
        }
        ClampLeoHeight();
        if (isTeaRotate)
        {
            // Rotates at 5000 degrees per second about Z, scaled by frame time; at 60 fps that is
            // about 83 degrees per frame.
            teaImage.transform.Rotate(new Vector3(0, 0, 5000) * Time.deltaTime);
        }
    }


    /// <summary>
    /// Acts as a floor at local y 3.11. When Leo drops below it he is snapped back and his Y
    /// position is frozen, so gravity cannot pull him further until Action5 unfreezes Y.
    /// </summary>
    private void ClampLeoHeight()
    {
        if (shopScenesLeoAnimatorScript.transform.localPosition.y < 3.11f)
        {
            shopScenesLeoAnimatorScript.transform.localPosition = new Vector3(shopScenesLeoAnimatorScript.transform.localPosition.x, 3.11f, 0f);
            shopScenesLeoAnimatorScript.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezePositionY | RigidbodyConstraints2D.FreezeRotation;
        }
    }


    private void Action1()
    {
        animatorFadeOut.Play("FadeInOut");
        Invoke("Action2", 0.15f);
        shopScenesLeoAnimatorScript.PlayLeoAction("Offended");
    }

    private void Action2()
    {
        // Uses the first shake preset, so ProCamera2DShake needs at least one preset configured.
        ShakePreset ProCamera2DShake2 = ProCamera2DShake.Instance.ShakePresets[0];
        ProCamera2DShake.Instance.Shake(ProCamera2DShake2);
        explosionSound.Play();
        Invoke("Action3", 2);
    }

    private void Action3()
    {
        shopScenesLeoAnimatorScript.PlayLeoAction("Speechless");
        talkBoxGroup.isShow = true;
        talkBoxGroup.StartTalk("Shop-1-B1");
    }

    /// <summary>
    /// Timeline: Nell tweens to local x -19.34 over 0.68 s while jumping at 10 units/s. The landing
    /// sound plays at 0.64 s, and at 0.68 s, as the tween ends, Action5 throws Leo up.
    /// </summary>
    public void Action4()
    {
        shopScenesNellAnimatorScript.PlayNellAction("JumpDown");
        shopScenesNellAnimatorScript.jumpCheckON();
        shopScenesNellAnimatorScript.transform.DOLocalMoveX(-19.34f, 0.68f).SetEase(Ease.Linear);
        shopScenesNellAnimatorScript.GetComponent<Rigidbody2D>().velocity = new Vector2(0f, 10f);
        bgmSound.Play();
        otherEffectSound[0].Play();
        Invoke("Action4X", 0.64f);
        Invoke("Action5", 0.68f);
    }

    private void Action4X()
    {
        otherEffectSound[1].Play();
    }

    private void Action5()
    {
        // Dropping the Y freeze set by ClampLeoHeight lets the 3.5 units/s hop move Leo, and on
        // the way down the clamp catches him at 3.11 again. "Defeat" is not in PlayLeoAction's
        // list, so only shopPlayerAnim handles it.
        shopScenesLeoAnimatorScript.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
        shopScenesLeoAnimatorScript.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 3.5f);
        shopScenesLeoAnimatorScript.PlayLeoAction("Defeat");
        Invoke("Action6", 0.25f);
    }

    private void Action6()
    {
        shopScenesLeoAnimatorScript.PlayLeoAction("Beye");
    }

    public void Action7()
    {
        shopScenesLeoAnimatorScript.PlayLeoAction("Speechless");
    }

    public void Action8()
    {
        shopScenesNellAnimatorScript.jumpCheckOff();
        shopScenesNellAnimatorScript.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 3.5f);
    }

    public void Action9()
    {
        shopScenesLeoAnimatorScript.PlayLeoAction("Pokerface");
    }

    public void Action10()
    {
        shopScenesNellAnimatorScript.PlayNellAction("Shoot");
        shopScenesNellAnimatorScript.transform.localScale = new Vector3(1,1,1);
    }

    /// <summary>
    /// From this call: Idle at 0.5 s, turn and LookDown at 1 s, Duck at 2 s, and dialogue B8 at 3
    /// s.
    /// </summary>
    public void Action11()
    {
        Invoke("Action11X", 0.5f);
        Invoke("Action12", 1);
    }

    public void Action11X()
    {
        shopScenesNellAnimatorScript.PlayNellAction("Idle");
    }

    private void Action12()
    {
        // A negative x scale mirrors Nell to face the other way; Action10 sets it back to 1.
        shopScenesNellAnimatorScript.transform.localScale = new Vector3(-1, 1, 1);
        shopScenesNellAnimatorScript.PlayNellAction("LookDown");
        Invoke("Action13", 1);
    }

    private void Action13()
    {
        shopScenesNellAnimatorScript.PlayNellAction("Duck");
        Invoke("Action14", 1);
    }

    private void Action14()
    {
        talkBoxGroup.isShow = true;
        talkBoxGroup.StartTalk("Shop-1-B8");
    }

    public void Action15()
    {
        shopScenesLeoAnimatorScript.PlayLeoAction("Mockery");
    }

    public void Action16()
    {
        shopScenesLeoAnimatorScript.PlayLeoAction("Seye");
    }

    /// <summary>
    /// Stops effect sound 2, which Action24 started, then shakes the camera, plays the explosion
    /// and throws the tea.
    /// </summary>
    public void KnockTeaAway()
    {
        otherEffectSound[2].Stop();
        shopScenesNellAnimatorScript.PlayNellAction("Duck");
        ShakePreset ProCamera2DShake2 = ProCamera2DShake.Instance.ShakePresets[0];
        ProCamera2DShake.Instance.Shake(ProCamera2DShake2);
        explosionSound.Play();
        ThrowTea();
    }

    public void Action18()
    {
        animatorFadeOut.Play("NoFade");
        animatorFadeOut.gameObject.active = true;
        animatorFadeOut.Play("FadeIn");
        Invoke("Action21", 2);
    }

    private void Action21()
    {
        bmgCtrlGroup[1].GetComponent<AudioSource>().Play();
        // The zero-duration tween puts element 0 back at local x 1, and element 1's music is
        // restarted above, undoing Action23 and Action24. The tea image is hidden at the end.
        bmgCtrlGroup[0].transform.DOLocalMoveX(1, 0);
        platformCollider.active = true;
        for (int i = 0; i < characterGroup.Length; i++)
        {
            characterGroup[i].active = false;
        }
        exitArea.active = true;
        shopCharacter.active = true;
        nellPlayer.transform.position = shopScenesNellAnimatorScript.transform.position;
        animatorFadeOut.Play("FadeInOut");
        PlayerPrefs.SetInt("StoryComplete1-2", 1);
        Invoke("Action22", 2);
        teaImage.gameObject.active = false;

    }

    private void Action22()
    {
        transform.parent.gameObject.active = false;
    }

    /// <summary>
    /// Moves element 0 to local x 0 over 2 s. Action24 then stops element 1's music, plays effect 2
    /// and fades the tea in to full alpha over 2 s.
    /// </summary>
    public void Action23()
    {
        bmgCtrlGroup[0].transform.DOLocalMoveX(0, 2);
        Invoke("Action24", 2);
    }

    private void Action24()
    {
        otherEffectSound[2].Play();
        bmgCtrlGroup[1].GetComponent<AudioSource>().Stop();
        talkBoxGroup.isShow = true;
        talkBoxGroup.StartTalk("Shop-1-B20");
        shopScenesNellAnimatorScript.PlayNellAction("Pose");
        teaImage.gameObject.active = true;
        teaImage.DOFade(1, 2);
    }

    public void ThrowTea()
    {
        teaImage.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.None;
        // Freed from all constraints, the tea flies left and up at (-2160, 640) units/s, since
        // -180*12 = -2160 and 80*8 = 640. Setting isTeaRotate makes Update spin it.
        teaImage.GetComponent<Rigidbody2D>().velocity = new Vector2(-180*12, 80 * 8);
        isTeaRotate = true;
    }

}
