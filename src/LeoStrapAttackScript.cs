/*
 * Steps a hitbox through four attackArea objects while leoAnim's "Attack" state plays, using
 * normalizedTime windows. The attack sound plays once per attack. It inherits laserGroup but does
 * not use it here.
 */
using UnityEngine;

public class LeoStrapAttackScript : LaserObjectGroup
{
    [SerializeField]
    private Animator leoAnim;
    private AnimatorStateInfo stateInfo;
    [SerializeField]
    private GameObject[] attackArea;
    [SerializeField]
    private AudioSource attackSound;
    private bool isAttackSoundPlayed;

    private void Start()
    {
    }

    private void Update()
    {
        stateInfo = leoAnim.GetCurrentAnimatorStateInfo(0);
        // Below 0.4, area 0 is on and the sound plays on the first frame. Between 0.4 and 0.45 no
        // branch fires, so area 0 stays on.
        if (stateInfo.normalizedTime < 0.4f && stateInfo.IsName("Attack"))
        {
            if (!isAttackSoundPlayed)
            {
                attackSound.Play();
                isAttackSoundPlayed = true;
            }
            attackArea[0].active = true;
        }
        // The thresholds stack and run in order. At 0.9, all three blocks run: 1 on then 0 off, 2
        // on then 1 off, 3 on then 2 off. That leaves only area 3 active.
        if (stateInfo.normalizedTime > 0.45f && stateInfo.IsName("Attack"))
        {
            attackArea[1].active = true;
            attackArea[0].active = false;
        }
        if (stateInfo.normalizedTime > 0.65f && stateInfo.IsName("Attack"))
        {
            attackArea[2].active = true;
            attackArea[1].active = false;
        }
        if (stateInfo.normalizedTime > 0.85f && stateInfo.IsName("Attack"))
        {
            attackArea[3].active = true;
            attackArea[2].active = false;
        }
        // Leaving the state clears every area and the sound latch, so the next attack starts
        // fresh.
        if (!stateInfo.IsName("Attack"))
        {
            attackArea[3].active = false;
            attackArea[2].active = false;
            attackArea[1].active = false;
            attackArea[0].active = false;
            isAttackSoundPlayed = false;
        }
    }
}
