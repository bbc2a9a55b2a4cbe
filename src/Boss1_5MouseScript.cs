/*
 * Controls one enemy character. Each frame, Update picks an animation from the ground and move
 * flags, raycasts for ground while checking is on, and faces the character by isRight. It then
 * steps horizontal movement toward a target X and shows or hides the apple child. PassData
 * schedules movement. Jump launches the character and turns ground detection off until Set
 * restores it.
 */
using UnityEngine;
using DG.Tweening;

public class Boss1_5MouseScript : MonoBehaviour
{
    [SerializeField] Animator animator;
    public bool isApple;
    [SerializeField] Animator apple;
    public Rigidbody2D rigidbody2D;
    public BoxCollider2D boxCollider2D;
    public LayerMask groundLayer;
    public bool isOnGround;
    public bool isOnGroundCheck = true;
    public bool isRight;
    public bool isMove;
    public bool isLeftGroup; //默认false，true则该生成点是左侧两个生成点左侧生成点
    public float positionX;//移动目标的X坐标
    public GameObject appleObject;

    // Start is called before the first frame update
    void Start()
    {
        boxCollider2D = GetComponent<BoxCollider2D>();
        Set();
    }

    /// <summary>
    /// The apple animator always plays the same state as the main one: Defeat whenever not
    /// grounded, otherwise Idle or Run depending on isMove.
    /// </summary>
    public void Animator()
    {
        if (!isOnGround)
        {
            animator.Play("Defeat");
            apple.Play("Defeat");
        }
        else
        {
            if (isOnGround)
            {
                if (!isMove)
                {
                    animator.Play("Idle");
                    apple.Play("Idle");
                }
                else
                {
                    if (isMove)
                    {
                        animator.Play("Run");
                        apple.Play("Run");
                    }
                }
            }
        }


    }
    /// <summary>
    /// Undoes what Jump switches off: zero velocity, back to the local origin, collider and ground
    /// checking on again.
    /// </summary>
    public void Set()
    {
        rigidbody2D.velocity = new Vector2(0,0);
        transform.localPosition = new Vector3(0,0,0);
        boxCollider2D.enabled = true;
        isOnGroundCheck = true;
    }



    void Update()
    {
        // Runs before IsGround, so the animation chosen reflects the ground state found on the
        // previous frame.
        Animator();
        if (isOnGroundCheck)
        {
            IsGround();
        }
        
        LocalScale();
        Move();
        // The apple child's visibility follows isApple every frame, and the z position is set to
        // -1 with the apple and 0 without it.
        if (isApple)
        {
            apple.gameObject.active = true;
            transform.position = new Vector3(transform.position.x,transform.position.y,-1);
        }
        else
        {
            if (!isApple)
            {
                apple.gameObject.active = false;
                transform.position = new Vector3(transform.position.x,transform.position.y,0);
            }
        }
    }

    /// <summary>
    /// An apple carrier jumps at 10 and leaves an apple copy one unit above; otherwise the jump is
    /// 20. With ground checking off, isOnGround stays false, so Defeat keeps playing until Set is
    /// called.
    /// </summary>
    public void Jump()
    {
        if (isApple)
        {
            rigidbody2D.velocity = new Vector2(0, 10);
            Instantiate(appleObject, new Vector3(transform.position.x,transform.position.y+1,transform.position.z), Quaternion.identity).active = true;
        }
        else if (!isApple)
        {
            rigidbody2D.velocity = new Vector2(0, 20);
        }
        boxCollider2D.enabled = false;
        isOnGroundCheck = false;
        isOnGround = false;

    }

    /// <summary>
    /// a is the target X and b the delay in seconds; StartMove is invoked by name, so renaming it
    /// stops movement silently.
    /// </summary>
    public void PassData(float a,float b)//记录移动目标，需要多久启动
    {
        positionX = a;
        Invoke("StartMove", b);
    }
    void StartMove()
    {
        isMove = true;
    }
    /// <summary>
    /// Moves at 2.5 units per second and keeps the vertical velocity. It stops on reaching or
    /// passing positionX; from x 0 to target 3 facing right this takes about 1.2 seconds, and a
    /// target already behind stops it on the first frame.
    /// </summary>
    void Move()
    {
        if (isMove)
        {
            if (isRight)
            {
                rigidbody2D.velocity = new Vector2(2.5f,rigidbody2D.velocity.y);
                if (transform.position.x >= positionX)
                {
                    isMove = false;
                    rigidbody2D.velocity = new Vector2(0f, rigidbody2D.velocity.y);
                }
            }
            else if(!isRight)
            {
                rigidbody2D.velocity = new Vector2(-2.5f, rigidbody2D.velocity.y);
                if (transform.position.x <= positionX)
                {
                    isMove = false;
                    rigidbody2D.velocity = new Vector2(0f, rigidbody2D.velocity.y);
                }
            }
        }
    }
    /// <summary>
    /// Facing right mirrors the x scale to -1, and facing left uses the unflipped scale.
    /// </summary>
    void LocalScale()
    {
        if (!isRight)
        {
            transform.localScale = new Vector3(1, 1, 1);
        }
        if (isRight)
        {
            transform.localScale = new Vector3(-1, 1, 1);
        }
    }
    void IsGround()
    {
        // This upward ray is only drawn and is never cast.
        Vector2 UpPos = new Vector2(transform.position.x - 0.4f, transform.position.y + 1.4f);
        Vector2 Up = Vector2.up * 0.1f;
        Debug.DrawRay(UpPos, Up, Color.red);

        // Three 0.15-long downward rays start 1.4 below the centre, at x offsets -0.475, 0 and
        // +0.475. A hit from any one of them on groundLayer counts as grounded.
        Vector2 mid = new Vector2(transform.position.x, transform.position.y - 1.4f);
        Vector2 downVec = Vector2.down * 0.15f;
        float downLength = 0.15f;
        Debug.DrawRay(mid, downVec, Color.red);
        RaycastHit2D downMid_ray = Physics2D.Raycast(mid, downVec, downLength, groundLayer);

        Vector2 left = new Vector2(transform.position.x-0.475f, transform.position.y - 1.4f);
        Vector2 leftVec = Vector2.down * 0.15f;
        float leftLength = 0.15f;
        Debug.DrawRay(left, leftVec, Color.red);
        RaycastHit2D leftDown_ray = Physics2D.Raycast(left, leftVec, leftLength, groundLayer);

        Vector2 right = new Vector2(transform.position.x+0.475f, transform.position.y - 1.4f);
        Vector2 rightVec = Vector2.down * 0.15f;
        float rightLength = 0.15f;
        Debug.DrawRay(right, rightVec, Color.red);
        RaycastHit2D rightDown_ray = Physics2D.Raycast(right, rightVec, rightLength, groundLayer);

        if (downMid_ray.collider == null && leftDown_ray.collider == null && rightDown_ray.collider == null)
        {
            isOnGround = false;
           
        }
        else if(downMid_ray.collider != null || leftDown_ray.collider != null || rightDown_ray.collider != null)
        {
            isOnGround = true;
        }

    }
    
}
