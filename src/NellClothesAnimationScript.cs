/*
 * Keeps an outfit layer's animation in step with the main character. Each frame it reads
 * animMain's current state on layer 0 and plays the same-named state on this object's Animator.
 * Only the eight listed states are mirrored. Any other state leaves this animator where it was.
 */
using UnityEngine;

public class NellClothesAnimationScript : MonoBehaviour
{

    [SerializeField]
    private Animator animMain;

    private Animator anim;

    private AnimatorStateInfo animatorStateInfo;

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // Start must have run first so anim is set. The main animator needs states with these
        // exact names on layer 0.
        animatorStateInfo = animMain.GetCurrentAnimatorStateInfo(0);

        // The checks are independent ifs, not else-ifs. Only one name can match at a time, so at
        // most one Play runs per frame.
        if(animatorStateInfo.IsName("Idle"))
        {
            anim.Play("Idle");
        }

        if(animatorStateInfo.IsName("Attack"))
        {
            anim.Play("Attack");
        }

        if(animatorStateInfo.IsName("Duck"))
        {
            anim.Play("Duck");
        }

        if(animatorStateInfo.IsName("JumpUp"))
        {
            anim.Play("JumpUp");
        }

        if(animatorStateInfo.IsName("JumpDown"))
        {
            anim.Play("JumpDown");
        }
        
        if(animatorStateInfo.IsName("Defeat"))
        {
            anim.Play("Defeat");
        }

        if(animatorStateInfo.IsName("Run"))
        {
            anim.Play("Run");
        }

        if(animatorStateInfo.IsName("Pose"))
        {
            anim.Play("Pose");
        }
    }
}
