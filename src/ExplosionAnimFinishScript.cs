using UnityEngine;

/// <summary>
/// Hides the explosion object once its base-layer animation is over 90 percent done.
/// </summary>
public class ExplosionAnimFinishScript : MonoBehaviour
{
    [SerializeField] private Animator anim;
    private AnimatorStateInfo animatorStateInfo;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        animatorStateInfo = anim.GetCurrentAnimatorStateInfo(0);
        // normalizedTime goes above 1 on looping states, so the 0.9 check still triggers after the
        // first pass.
        if (animatorStateInfo.normalizedTime > 0.9f)
        {
            this.gameObject.SetActive(false);
        }
    }
}
