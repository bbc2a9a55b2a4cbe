/*
 * Plays the checkpoint ball's animation on a collision and turns on the sound object 30% of the
 * way through. When the animation ends, it swaps the ball for the flag with the flag's collider
 * enabled.
 */
using UnityEngine;

public class CheckPointBallScript : MonoBehaviour
{
    [SerializeField] private Animator anim;
    [SerializeField] private GameObject flagObj;
    [SerializeField] private GameObject flagSound;
    
    AnimatorStateInfo stateInfo;
    // Start is called before the first frame update
    void Start()
    {
        // After 1 s, rotation is locked and a small upward velocity of 0.1 is set.
        Invoke("BallFreezeRotation", 1);
  
        
    }

    // Update is called once per frame
    void Update()
    {
        stateInfo = anim.GetCurrentAnimatorStateInfo(0);
        // normalizedTime passes 1 once the state has played through. The name check keeps other
        // states from triggering the swap.
        if(stateInfo.normalizedTime > 1 && stateInfo.IsName("CheckPointBall"))
        {
            flagObj.active = true;
            flagObj.GetComponent<BoxCollider2D>().enabled = true;
            Destroy(gameObject);
        }
        // The active check turns the sound on only once.
        if (stateInfo.normalizedTime > 0.3 && stateInfo.IsName("CheckPointBall") && !flagSound.active)
        {
            flagSound.active = true;
        }
    }
    void BallFreezeRotation()
    {
        GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
        GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0.1f);
    }
    private void OnCollisionEnter2D(Collision2D collision)
    {
        // A collision with any object starts the animation.
        anim.Play("CheckPointBall");
    }
}
