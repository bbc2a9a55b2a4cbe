using UnityEngine;

/// <summary>
/// Advances the animation Idle, Scareing, Scared, ScareEnd while isCanScare is set.
/// </summary>
public class DietratAnimScript : MonoBehaviour
{
    public bool isCanScare;
    public Animator anim;
    AnimatorStateInfo animInfo;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        animInfo = anim.GetCurrentAnimatorStateInfo(0);

        if (isCanScare && animInfo.IsName("Idle"))
        {
            anim.Play("Scareing");
        }
        // normalizedTime above 1 means the state has played through once.
        if(animInfo.normalizedTime > 1f && animInfo.IsName("Scareing"))
        {
            anim.Play("Scared");
        }
        if (animInfo.normalizedTime > 1f && animInfo.IsName("Scared"))
        {
            anim.Play("ScareEnd");
        }
    }
}
