using UnityEngine;

public class AnimatiorUnscaledTime : MonoBehaviour
{
    Animator animator;
    // Start is called before the first frame update
    void Start()
    {
        animator = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // Unscaled time keeps this animation playing while Time.timeScale is zero.
        animator.updateMode = AnimatorUpdateMode.UnscaledTime;
    }
}
