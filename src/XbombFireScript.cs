/*
 * Runs a bomb explosion in which one core instance drives the timing and the other instances copy
 * it. The core shakes the camera three times with random ProCamera2D presets and swaps the gate
 * for its broken version halfway through its BoomPre animation. It then moves the shared
 * animatorNumber from 0 to 1 when BoomPre completes, and to 2 at 1.3 s, when it also disables the
 * hurt collider. Every frame, each non-core instance reads animatorNumber from targetNumber and
 * plays the matching state.
 */
using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine;

public class XbombFireScript : MonoBehaviour
{
    [SerializeField] bool isCore;
    [SerializeField] Animator coreAnim;
    /// <summary>
    /// Explosion stage: 0 plays BoomPre, 1 plays Booming and 2 plays Boomed. Non-core instances
    /// read it every frame.
    /// </summary>
    public int animatorNumber;
    AnimatorStateInfo stateInfoTwo;
    [SerializeField] XbombFireScript targetNumber;
    [SerializeField] Animator anim;
    [SerializeField] GameObject hurtCollider;
    [SerializeField] GameObject gateBrokenGroup;
    [SerializeField] GameObject[] gate;

    // Start is called before the first frame update
    void Start()
    {
        if(!isCore)
        {
            anim = GetComponent<Animator>();
        }

        if(isCore)
        {
            Shake();
            // Shakes happen at 0, 0.5 and 1 s, and stage 2 is set at 1.3 s, whatever the
            // animation's progress.
            Invoke("Shake", 0.5f);
            Invoke("Shake", 1f);

            Invoke("Boomed", 1.3f);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if(isCore)
        {
            stateInfoTwo = coreAnim.GetCurrentAnimatorStateInfo(0); //取得目前animator播放的動畫的進度值

            if (stateInfoTwo.normalizedTime > 0.5f && stateInfoTwo.IsName("BoomPre"))
            {
                // Checking gate[0] makes the swap run once. It needs at least six gate entries.
                if(gate[0].gameObject.active)
                {
                    gateBrokenGroup.active = true;
                    gate[0].active = false;
                    gate[1].active = false;
                    gate[2].active = false;
                    gate[3].active = false;
                    gate[4].active = false;
                    gate[5].active = false;
                }              
            }
            if (stateInfoTwo.normalizedTime > 1 && stateInfoTwo.IsName("BoomPre"))
            {
                // Only moving up from 0 keeps a later BoomPre check from pulling the stage back
                // from 2 to 1.
                if(animatorNumber == 0)
                {
                    animatorNumber = 1;
                }
            }
        }
        
        if(!isCore)
        {
           // Copying the stage every frame keeps this instance matched to its target.
           animatorNumber = targetNumber.animatorNumber;
            
            if(animatorNumber == 0)
            {
                anim.Play("BoomPre");
            }
            if(animatorNumber == 1)
            {
                anim.Play("Booming");
            }
            if(animatorNumber == 2)
            {
                anim.Play("Boomed");
            }
        }
    }

    void Boomed()
    {
        hurtCollider.active = false;
        animatorNumber = 2;

    }

    void Shake()
    {
        ShakePreset i = ProCamera2DShake.Instance.ShakePresets[Random.Range(0, ProCamera2DShake.Instance.ShakePresets.Count)];
        ProCamera2DShake.Instance.Shake(i);
    }
}
