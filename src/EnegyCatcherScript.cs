/*
 * Runs a charge-and-fire machine whose steps are started from outside through its public methods.
 * Charging plays Hit, which AnimationCheck turns into Charging when it finishes. While isCharging
 * is true, FireButtonOn shows the fire button area and the charging ball; Fire clears the flag,
 * shakes the camera and spawns a bolt. ThunderRed and ThunderRedBack switch the tile animations
 * and the attack area, OverHeat and OverHeatOff toggle the overheat state, and setting isDestory
 * swaps this object for the wrecked one.
 */
using UnityEngine;
using DG.Tweening;
using Com.LuisPedroFonseca.ProCamera2D;
public class EnegyCatcherScript : MonoBehaviour
{
    [SerializeField] private Animator anim;
    AnimatorStateInfo animInfo;
    [SerializeField] private Animator[] thunderredGroupAnim;
    [SerializeField] private GameObject attackArea;
    public bool isCharging;
    [SerializeField] private GameObject chargingBall;
    [SerializeField] private GameObject fireButtonCheckArea;
    [SerializeField] private GameObject thunderbolt;
    [SerializeField] private Animator thunderboltAnim;
    AnimatorStateInfo thunderboltAnimInfo;
    [SerializeField] private GameObject thunderboltObj;
    [SerializeField] private AudioSource shootSound;
    public bool isOverHeat;
    [SerializeField] private GameObject[] overHeat;
    [SerializeField] private GameObject absorbArea;
    public bool isDestory;
    [SerializeField] private GameObject wastedObj;
    [SerializeField] private AudioSource chargedFireSound;
    [SerializeField] private GameObject hintText;
    // Start is called before the first frame update
    void Start()
    {
        // Replaces the serialized anim with this object's own Animator.
        anim = GetComponent<Animator>();
        for (int i = 0; i < thunderredGroupAnim.Length; i++)
        {
            // The tiles start in the Over state, the same state that ThunderRed sets.
            thunderredGroupAnim[i].Play("thunderred_tile_Over");
        }
    }

    // Update is called once per frame
    void Update()
    {
        animInfo = anim.GetCurrentAnimatorStateInfo(0);
        thunderboltAnimInfo = thunderboltAnim.GetCurrentAnimatorStateInfo(0);
        // Within each frame the order is: animation transitions, then button visibility from
        // isCharging, then the destroy check.
        AnimationCheck();
        FireButtonOn();
        Destory();

    }
    void Destory()
    {
        if (isDestory)
        {
            ProCamera2DShake prC2DS = ProCamera2DShake.Instance;

            var shakePreset = prC2DS.ShakePresets[1];
            prC2DS.Shake(shakePreset);

            wastedObj.active = true;
            // Deactivating this object stops its Update, so the shake and the swap run on that one
            // frame.
            gameObject.active = false;

        }
    }
    public void Fire()
    {
        isCharging = false;

        ProCamera2DShake prC2DS = ProCamera2DShake.Instance;

        var shakePreset = prC2DS.ShakePresets[1];
        prC2DS.Shake(shakePreset);

        anim.Play("Shoot");
        shootSound.Play();
        thunderbolt.active = true;


        // The bolt is spawned at the thunderbolt object's position. That object only shows as the
        // flash, and AnimationCheck hides it after its animation plays through once.
        GameObject bolt = Instantiate(thunderboltObj, thunderbolt.transform.position, Quaternion.identity);

        chargedFireSound.Stop();


    }
    void FireButtonOn()
    {
        if (isCharging)
        {
            fireButtonCheckArea.active = true;
            chargingBall.active = true;
        }
        else
        {
            fireButtonCheckArea.active = false;
            chargingBall.active = false;
        }
    }
    void AnimationCheck()
    {
        if (animInfo.normalizedTime > 1f && animInfo.IsName("Hit"))
        {
            anim.Play("Charging");
        }
        if (animInfo.normalizedTime > 1f && animInfo.IsName("Shoot"))
        {
            anim.Play("Idle");
        }
        // This reads whatever state the thunderbolt animator is in, so the flash hides as soon as
        // that state passes one full cycle.
        if (thunderboltAnimInfo.normalizedTime > 1f)
        {
            thunderbolt.active = false;
        }
    }
    public void Charging()
    {
        anim.Play("Hit");

    }
    public void ThunderRedBack()
    {
        for (int i = 0; i < thunderredGroupAnim.Length; i++)
        {
            thunderredGroupAnim[i].Play("thunderred_tile_Keep");
        }

        attackArea.active = true;
    }
    public void ThunderRed()
    {
        for (int i = 0; i < thunderredGroupAnim.Length; i++)
        {
            thunderredGroupAnim[i].Play("thunderred_tile_Over");
        }

        attackArea.active = false;
    }
    public void OverHeat()
    {
        isOverHeat = true;
        overHeat[0].active = true;
        overHeat[1].active = true;
        anim.Play("Overheat");
        // The absorb area is off while overheated and comes back on in OverHeatOff.
        absorbArea.active = false;

        Sequence overHeatSequence = DOTween.Sequence();
        Tween firstTween = overHeat[1].GetComponent<SpriteRenderer>().DOFade(0.6f, 0.5f);
        Tween secondTween = overHeat[1].GetComponent<SpriteRenderer>().DOFade(1f, 0.5f).SetDelay(0.5f);
        overHeatSequence.Append(firstTween);
        overHeatSequence.Append(secondTween);
        // The fade to 0.6 and back to 1 repeats with no loop limit.
        overHeatSequence.SetLoops(-1);
    }
    public void OverHeatOff()
    {
        isOverHeat = false;
        overHeat[0].active = false;
        overHeat[1].active = false;
        anim.Play("Idle");
        absorbArea.active = true;
    }
    public void ShowText()
    {
        hintText.active = true;
    }
    public void HideText()
    {
        hintText.active = false;
    }
}
