/*
 * Plays a rising run of shield sounds timed against the progress of the BangSheildCreat animation,
 * then switches to BangSheildCirculate. soundPart is a stage counter that only moves forward, so
 * the run plays once per instance.
 */
using UnityEngine;

public class BangSheildAnimScript : MonoBehaviour
{
    Animator animator;
    AnimatorStateInfo stateInfo;
    [SerializeField]
    AudioSource sheildSound;
    [SerializeField]
    AudioSource sheildSound2;
    [SerializeField]
    int soundPart = 0;
    // Start is called before the first frame update
    void Start()
    {
        animator = GetComponent<Animator>();
    }
    // Update is called once per frame
    void Update()
    {
        stateInfo = animator.GetCurrentAnimatorStateInfo(0);
        // Stage 0 to 1 fires as soon as the state is entered. The checks below run in order in the
        // same frame, so a frame already past 0.08 advances two stages at once. For example, a
        // first frame at 0.1 plays the sound twice.
        if (stateInfo.IsName("BangSheildCreat") && soundPart == 0)
        {
            soundPart = 1;
            sheildSound.Play();
        }
        if (stateInfo.normalizedTime > 0.08f && stateInfo.IsName("BangSheildCreat") && soundPart == 1)
        {
            // Each later stage raises the pitch by 0.02 before replaying, from the default up to
            // 1.08.
            sheildSound.pitch = 1.02f;
            soundPart = 2;
            sheildSound.Play();
        }
        if (stateInfo.normalizedTime > 0.16f && stateInfo.IsName("BangSheildCreat") && soundPart == 2)
        {
            sheildSound.pitch = 1.04f;
            soundPart = 3;
            sheildSound.Play();
        }
        if (stateInfo.normalizedTime > 0.24f && stateInfo.IsName("BangSheildCreat") && soundPart == 3)
        {
            sheildSound.pitch = 1.06f;
            soundPart = 4;
            sheildSound.Play();
        }
        if (stateInfo.normalizedTime > 0.32f && stateInfo.IsName("BangSheildCreat") && soundPart == 4)
        {
            sheildSound.pitch = 1.08f;
            soundPart = 5;
            sheildSound.Play();
        }
        // Stage 5 to 6 switches to the second sound at half the clip. Stage 6 has no further
        // check, so no more sounds play.
        if (stateInfo.normalizedTime > 0.5f && stateInfo.IsName("BangSheildCreat") && soundPart == 5)
        {
            soundPart = 6;
            sheildSound2.Play();
        }
        // A normalizedTime above 1 means one full pass of the clip. This check has no stage
        // condition, so it fires whenever the state is still playing past its end.
        if (stateInfo.normalizedTime > 1f && stateInfo.IsName("BangSheildCreat"))
        {
            animator.Play("BangSheildCirculate");
           
        }
    }
}
