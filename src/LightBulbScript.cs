/*
 * Once the animator's current state passes 75% of its normalized time, fades the sprite to
 * transparent over 0.2 seconds. isFaded stops the fade from restarting.
 */
using DG.Tweening;
using UnityEngine;

public class LightBulbScript : MonoBehaviour
{
    private Animator anim;
    private AnimatorStateInfo stateInfo;
    private bool isFaded;

    private void Start()
    {
        anim = GetComponent<Animator>();
    }

    private void Update()
    {
        stateInfo = anim.GetCurrentAnimatorStateInfo(0);
        if (stateInfo.normalizedTime > 0.75f && !isFaded)
        {
            GetComponent<SpriteRenderer>().DOFade(0f, 0.2f);
            isFaded = true;
        }
    }
}
