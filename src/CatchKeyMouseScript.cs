/*
 * Latches onto the object named KeyMouse on contact. It marks the mouse caught, rides along as its
 * child and, for action 1, switches some objects and sets a conveyor to run left. If isJumpBroken
 * is set, the mouse moving upward faster than 0.1 releases it and removes this object.
 */
using UnityEngine;
using DG.Tweening;

public class CatchKeyMouseScript : MonoBehaviour
{
    [SerializeField] private Animator anim;
    [SerializeField] private GameObject catchAnim;
    [SerializeField] private int actionNumber;
    [SerializeField] private GameObject[] targetObject;
    [SerializeField] private bool isJumpBroken;
    [SerializeField] private Rigidbody2D mouseRigidbody2D;
    GameObject mouseGameObject;
    [SerializeField] private AudioSource clickSound;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        try
        {
            if (mouseRigidbody2D != null)
            {
                // Only upward speed counts, so falling or resting keeps the catch.
                if (mouseRigidbody2D.velocity.y > 0.1f * 1 && isJumpBroken)
                {
                    mouseGameObject.GetComponent<MouseScript>().isCatch = false;
                    Destroy(gameObject);
                }
            }
        }
        catch { }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "KeyMouse")
        {
            mouseRigidbody2D = collision.gameObject.GetComponent<Rigidbody2D>();
            anim.Play("Footboard(Flash)");
            catchAnim.active = true;
            mouseGameObject = collision.gameObject;
            collision.GetComponent<MouseScript>().isCatch = true;
            // Turning off the collider makes the catch happen once.
            GetComponent<BoxCollider2D>().enabled = false;
            clickSound.Play();
            // Parenting to the mouse makes this object follow it.
            transform.parent = collision.transform;
            if (actionNumber == 1)
            {

                
                targetObject[0].active = true;
                targetObject[2].active = false;
                targetObject[1].GetComponent<ConveyorScript>().isLeft = true;

            }
            // Any exception from setting up this tween is discarded, and the rest of the catch
            // stands.
            try
            {
                targetObject[0].transform.DOLocalMoveY(0, 0.5f);

            }
            catch { }

        }
    }
}
