using UnityEngine;

public class CitySceneTVScript : MonoBehaviour
{
    [SerializeField]
    private Nell_Script nell_Script;

    private Animator animator;
    private AnimatorStateInfo currInfo;

    // Start is called before the first frame update
    void Start()
    {
        animator = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // Layer 0 is read again every frame, so the state checks below see the current clip.
        currInfo = animator.GetCurrentAnimatorStateInfo(0);

        if(nell_Script.isCanCtrlMoveSys && currInfo.IsName("toriTV-Normal"))
        {
            // Starts once the hero can move; after this the state is no longer Normal, so the clip
            // does not restart.
            animator.Play("toriTV-Showing");
        }

        // normalizedTime above 1 means the Showing clip has played through once.
        if(currInfo.normalizedTime > 1f && currInfo.IsName("toriTV-Showing"))
        {
            animator.Play("toriTV-Showed");
        }
    }
}
