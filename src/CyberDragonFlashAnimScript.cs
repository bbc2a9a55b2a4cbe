/*
 * Blinks the object by toggling its scale between 1 and 0 on a fixed-step countdown, and sends its
 * animator back to Idle when disabled.
 */
using UnityEngine;

public class CyberDragonFlashAnimScript : MonoBehaviour
{
    [SerializeField] private Animator animator;
    [SerializeField] private float flashCDTime;//计时
    private void Start()
    {
        animator = GetComponent<Animator>();
    }

    private void Update()
    {
        
    }

    private void FixedUpdate()
    {
        // Counts down 0.01 per physics step. After a reset to 0.01 the next step reaches exactly
        // 0, not below, so the scale flips every second fixed step.
        flashCDTime -= 0.01f;
        if (flashCDTime<0)
        {
            // Only an exact scale of 1 or 0 is toggled; any other scale is left as it is.
            if (transform.localScale.x == 1)
            {
                transform.localScale = new Vector3(0f, 0f, 0f);
            }
                else if (transform.localScale.x == 0)
            { 
                transform.localScale = new Vector3(1f, 1f, 1f); 
            }
            flashCDTime = 0.01f;
        }
    }
    private void OnDisable()
    {
        animator.Play("Idle");
    }

}
