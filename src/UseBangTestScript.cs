/*
 * Swaps the player's visible character while key combinations are held: O+P+Q switches to bang and
 * W+P+Q switches to leo. Each switch activates the chosen body and face and points Nell_Script's
 * anim at that body's Animator. It also hides the tail, the original body and the original face,
 * and sets originalNell to this object's SpriteRenderer.
 */
using UnityEngine;

public class UseBangTestScript : MonoBehaviour
{
    [SerializeField] Nell_Script nell_Script;

    [SerializeField] GameObject nellOri;
    [SerializeField] GameObject bang;
    [SerializeField] GameObject leo;
    [SerializeField] GameObject nellface;
    [SerializeField] GameObject bangface;
    [SerializeField] GameObject leoface;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // GetKey is true on every frame the keys are held, so the assignments repeat each frame.
        if (Input.GetKey(KeyCode.O) && Input.GetKey(KeyCode.P) && Input.GetKey(KeyCode.Q))
        {
            bang.active = true;
            nell_Script.originalNell = this.GetComponent<SpriteRenderer>();
            nell_Script.anim = bang.GetComponent<Animator>();
            nell_Script.nellTailAnimator.gameObject.active = false;
            nellOri.active = false;
            nellface.active = false;
            bangface.active = true;
        }

        // Both combinations share P and Q. Holding O, W, P and Q runs both blocks, so leo's
        // Animator wins and both faces end up active.
        if (Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.P) && Input.GetKey(KeyCode.Q))
        {
            leo.active = true;
            nell_Script.originalNell = this.GetComponent<SpriteRenderer>();
            nell_Script.anim = leo.GetComponent<Animator>();
            nell_Script.nellTailAnimator.gameObject.active = false;
            nellOri.active = false;
            nellface.active = false;
            leoface.active = true;
        }
    }
}
