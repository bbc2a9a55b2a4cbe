/*
 * Drives every Animator in the body array from the shop scene's physics state. Each frame it first
 * picks a jump or idle clip from the grounded flag and the vertical speed, then probes the ground
 * again with three short downward raycasts. Because moveCondition runs before check, the clip
 * choice always uses the grounded result from the previous frame. jumpCheckON and jumpCheckOff
 * gate that automatic choice, and shopPlayerAnim lets other code force one named clip on all body
 * parts at once.
 */
using UnityEngine;

public class ShopScenesAnimatorScript : MonoBehaviour
{
    [SerializeField]
    public Animator[] body;
    [SerializeField]
    Rigidbody2D rigidbody2D;
    [SerializeField]
    bool jumpCheck;
    public bool isOnGround = true;
    public LayerMask groundLayer;

    void Start()
    {
        // This replaces whatever was assigned in the inspector with the Rigidbody2D on this same
        // object.
        rigidbody2D = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        moveCondition();
        check();
    }
    private void check()
    {
        // The upper ray is only drawn for debugging; it is never cast and has no effect on
        // isOnGround.
        Vector2 rayHigh_Left_Start = new Vector2(transform.position.x - 0.4f, transform.position.y + 1.4f);
        Vector2 rayDirectionHigh = Vector2.up * 0.1f;
        Debug.DrawRay(rayHigh_Left_Start, rayDirectionHigh, Color.red);

        float distanceLow = 0.15f;
        float distance = 0.15f;

        // The three ground rays start 1.4 units below the pivot at x offsets of -0.475, 0 and
        // +0.475. Each is 0.15 long and only hits groundLayer.
        Vector2 rayDown_Middle_Start = new Vector2(transform.position.x, transform.position.y - 1.4f);
        Vector2 rayDirectionLow = Vector2.down * 0.15f;
        float distanceHigh = 0.15f;
        Debug.DrawRay(rayDown_Middle_Start, rayDirectionLow, Color.red);

        RaycastHit2D hit = Physics2D.Raycast(rayDown_Middle_Start, rayDirectionLow, distanceHigh, groundLayer);

        Vector2 rayDown_Left_Start = new Vector2(transform.position.x - 0.475f, transform.position.y - 1.4f);
        Vector2 rayDirectionMiddle = Vector2.down * distanceLow;
        float distancerayLowLeft = distanceLow;
        Debug.DrawRay(rayDown_Left_Start, rayDirectionMiddle, Color.red);

        RaycastHit2D RayLowLeft = Physics2D.Raycast(rayDown_Left_Start, rayDirectionMiddle, distancerayLowLeft, groundLayer);

        Vector2 rayDown_Right_Start = new Vector2(transform.position.x + 0.475f, transform.position.y - 1.4f);
        Vector2 rayDirectionLeft = Vector2.down * distance;
        float distancerayLowRight = distance;

        Debug.DrawRay(rayDown_Right_Start, rayDirectionLeft, Color.red);
        RaycastHit2D RayLowRight = Physics2D.Raycast(rayDown_Right_Start, rayDirectionLeft, distancerayLowRight, groundLayer);
        // The object counts as grounded when at least one of the three rays hits. The else-if
        // condition is the exact complement, so one of the two branches always runs.
        if (hit.collider == null && RayLowLeft.collider == null && RayLowRight.collider == null)
        {
            isOnGround = false;
        }
        else if (hit.collider != null || RayLowLeft.collider != null || RayLowRight.collider != null)//射線偵測回傳碰撞物件不為null
        {//代表正站立在地面上
            isOnGround = true;
        }
    }
    void moveCondition()
    {
        if (jumpCheck == true &&isOnGround== false)
        {
            // Vertical speeds between -1 and 1 fail both tests and leave the current clip playing.
            // For example, y = 0.4 near the peak of a jump changes nothing.
            if (rigidbody2D.velocity.y >1)
            {
                for(int i = 0; i < body.Length; i++)
                {
                    body[i].Play("JumpUp");
                }
            }
            else { if (rigidbody2D.velocity.y<-1) {
                    for (int i = 0; i < body.Length; i++)
                    {
                        body[i].Play("JumpDown");
                    }
                        }
            }
        }
        else if (jumpCheck == true && isOnGround == true)
        {
            for (int i = 0; i < body.Length; i++)
            {
                body[i].Play("Idle");
            }
        }
    }
    public void jumpCheckON()
    {
        jumpCheck = true;
    }
    public void jumpCheckOff()
    {
        jumpCheck = false;
    }
    /// <summary>
    /// Each recognised name plays the state of the same name on every body Animator. The comparison
    /// is exact and case-sensitive, and an unknown name does nothing.
    /// </summary>
    public void shopPlayerAnim(string a) {
        if (a == "Idle")
        {
            for (int i = 0; i < body.Length; i++)
            {
                body[i].Play("Idle");
            }
        }
        if (a == "Move")
        {
            for (int i = 0; i < body.Length; i++)
            {
                body[i].Play("Move");
            }
        }
        if (a == "Duck")
        {
            for (int i = 0; i < body.Length; i++)
            {
                body[i].Play("Duck");
            }
        }
        if (a == "Attack")
        {
            for (int i = 0; i < body.Length; i++)
            {
                body[i].Play("Attack");
            }
        }
        if (a == "Shoot")
        {
            for (int i = 0; i < body.Length; i++)
            {
                body[i].Play("Shoot");
            }
        }
        if (a == "Defeat")
        {
            for (int i = 0; i < body.Length; i++)
            {
                body[i].Play("Defeat");
            }
        }
        if (a == "Pose")
        {
            for (int i = 0; i < body.Length; i++)
            {
                body[i].Play("Pose");
            }
        }
    }
}
