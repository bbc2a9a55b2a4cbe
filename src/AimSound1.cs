/*
 * Plays one of two audio sources to match the Animator's base-layer state, checked each frame:
 * aimTarget plays au1 and stops au2, and aimTargetLock does the reverse.
 */
using UnityEngine;
using DG.Tweening;

public class AimSound1 : MonoBehaviour
{
    [SerializeField]
    private Animator animation;
    private AnimatorStateInfo AnimatorInfo;
    [SerializeField]
    private AudioSource au1;
    [SerializeField]
    private AudioSource au2;

    void Start ()
    {
        
    }
	
	void Update ()
    {
        AnimatorInfo = animation.GetCurrentAnimatorStateInfo(0);
        // Checking isPlaying keeps the clip from restarting every frame, so it is started again
        // only after it ends while the state lasts.
        if (AnimatorInfo.IsName("aimTarget") && au1.isPlaying == false)
        {
            au1.Play();
            au2.Stop();
        }
        else if (AnimatorInfo.IsName("aimTargetLock") && au2.isPlaying == false)
        {
            au2.Play();
            au1.Stop();
        }
    }
}
