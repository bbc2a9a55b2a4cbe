/*
 * Drives a 2D enemy whose behaviour is chosen by actionNumber. Number 1 runs only the ground
 * check. Number 1001 flies left to x = 127.5 while dropping pooled ammo, then stops there and
 * falls to the ground. Every frame, any number also updates the animation and checks the shared
 * IsLifeCheck for death. Death turns off the colliders, plays "Defeat", launches the body upward,
 * and clears isSpawned, which stops all further Update work. isOnGround is written only by Jump,
 * so it keeps its inspector value for other action numbers or while inactive.
 */
using UnityEngine;

public class BirdScript : MonoBehaviour
{
    /// <summary>
    /// Together with isRightMove, this gives the facing direction that Ray flips when a wall is
    /// hit.
    /// </summary>
    [SerializeField] bool isLeftMove = true;


    Rigidbody2D birdRigidbody;
    [SerializeField] bool isOnGround;
    [SerializeField] bool isRightMove;
    [SerializeField] float JumpTime = 1;
    AnimatorStateInfo animatorStateInfo;
    public Animator anim;
    public int actionNumber;
    public bool isActive;
    bool isSpawned = true;
    public IsLifeCheck lifeCheck;
    public BoxCollider2D deadArea;
    public BoxCollider2D birdHurtArea;
    public BoxCollider2D boxCollider2D;
    public Rigidbody2D playerRigidbody2D;
    public GameObject speedWave;

    public GameObject ammo;
    public GameObject[] ammoPool;
    public GameObject ammoPoolTarget;

    /// <summary>
    /// For 1001 this counts down in seconds. Its inspector value is the delay before the first
    /// drop, and after each drop it is reset to 0.02.
    /// </summary>
    public float blackBirdActiveTime;
    public int blackBirdActivePart;
    /// <summary>
    /// Ring index into the 40-slot ammo pool.
    /// </summary>
    int activePart = 0;

    public LayerMask groundLayer, playerLayer;

    // Start is called before the first frame update
    void Start()
    {
        birdRigidbody = GetComponent<Rigidbody2D>();

        if (actionNumber == 1001)
        {
            // ammoPool must be sized to at least 40 in the inspector. The copies wait off screen
            // at (-100, -100) until they are dropped.
            for (int i = 0; i < 40; i++)
            {
                ammoPool[i] = Instantiate(ammo, new Vector3(-100, -100, transform.localPosition.z), Quaternion.identity);
                ammoPool[i].transform.parent = ammoPoolTarget.transform;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        // isSpawned is checked only once here, so the 1001 block below still runs in the frame
        // where DestroyMe ends the bird.
        if (isSpawned)
        {
            if (actionNumber == 1)
            {
                if (isActive)
                {
                    Action1();
                    Jump();
                }
            }
            
            Animation();
            DestroyMe();

            if (actionNumber == 1001)
            {
                if (isActive)
                {
                    blackBirdActiveTime -= 1 * Time.deltaTime;
                    Action1001();
                    Jump();
                }
            }
        }
        
    }

    void Action1()
    {
       
    }

    /// <summary>
    /// Sets isOnGround from three downward rays of length 0.15 cast against groundLayer. They start
    /// 1.4 below the centre, at x offsets -0.475, 0 and +0.475. Any hit counts as grounded.
    /// </summary>
    void Jump()
    {
        Vector2 rayPos = new Vector2(transform.localPosition.x - 0.4f, transform.localPosition.y + 1.4f);
        Vector2 rayVelocity = Vector2.up * 0.1f;
        Debug.DrawRay(rayPos, rayVelocity, Color.red);

        Vector2 rayPos2 = new Vector2(transform.localPosition.x + 0f, transform.localPosition.y - 1.4f);
        Vector2 rayVelocity2 = Vector2.down * 0.15f;
        float raylength2 = 0.15f;

        Debug.DrawRay(rayPos2, rayVelocity2, Color.red);
        RaycastHit2D hit2 = Physics2D.Raycast(rayPos2, rayVelocity2, raylength2, groundLayer);

        Vector2 rayPos3 = new Vector2(transform.localPosition.x - 0.475f, transform.localPosition.y - 1.4f);
        Vector2 rayVelocity3 = Vector2.down * 0.15f;
        float raylength3 = 0.15f;

        Debug.DrawRay(rayPos3, rayVelocity3, Color.red);
        RaycastHit2D hit3 = Physics2D.Raycast(rayPos3, rayVelocity3, raylength3, groundLayer);

        Vector2 rayPos4 = new Vector2(transform.localPosition.x + 0.475f, transform.localPosition.y - 1.4f);
        Vector2 rayVelocity4 = Vector2.down * 0.15f;
        float raylength4 = 0.15f;

        Debug.DrawRay(rayPos4, rayVelocity4, Color.red);
        RaycastHit2D hit4 = Physics2D.Raycast(rayPos4, rayVelocity4, raylength4, groundLayer);

        if (hit2.collider == null && hit3.collider == null && hit4.collider == null)
        {
            isOnGround = false;
        }
        else if (hit2.collider != null || hit3.collider != null || hit4.collider != null)
        {
            isOnGround = true;
        }
    }

    void Action1001()
    {
        try
        {
            // While right of 127.5, the bird moves left at 24 units per second.
            if (transform.position.x > 127.5f)
            {
                birdRigidbody.velocity = new Vector2(-24, birdRigidbody.velocity.y);

                if (blackBirdActiveTime < 0)
                {
                    // At most one shot fires per frame. Example: activePart 39 fires slot 39, then
                    // wraps to (39 + 1) % 40 = 0, so old ammo is reused.
                    ammoPool[activePart].active = true;
                    ammoPool[activePart].transform.position = new Vector3(transform.localPosition.x, transform.localPosition.y - 1, transform.localPosition.z);
                    blackBirdActiveTime = 0.02f;
                    activePart = (activePart + 1) % 40;
                }
            }
            else
            {
                if (speedWave.active == false)
                    speedWave.active = true;
                birdRigidbody.velocity = new Vector2(0, birdRigidbody.velocity.y);
                // On reaching the line, the bird is clamped to x = 127.5, its collider becomes
                // solid, and it sinks at 3 units per second until a ground ray hits.
                transform.position = new Vector3(127.5f, transform.position.y, transform.position.z);
                boxCollider2D.isTrigger = false;

                if (isOnGround == false)
                {
                    birdRigidbody.velocity = new Vector2(0, -3.0f);
                }
            }
        }
        catch
        {
        }
        
    }

    void DestroyMe()
    {
        if(isSpawned == true)
        {
            if (lifeCheck.isLife == false)
            {
                // After death, X and rotation are frozen, so the bird moves only vertically under
                // gravity 3.
                birdRigidbody.gravityScale = 3;
                birdRigidbody.constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
                deadArea.enabled = false;
                birdHurtArea.enabled = false;
                boxCollider2D.enabled = false;
                anim.Play("Defeat");
                isSpawned = false;
                birdRigidbody.velocity = new Vector2(0, 0);
                // Velocity was just zeroed, so this is a purely upward push of 400.
                birdRigidbody.AddForce(new Vector2(birdRigidbody.velocity.x, 400));
            }
        }
        
    }

    void Animation()
    {
        // Moving means airborne, or grounded with any horizontal speed. Otherwise the bird is
        // idle.
        if (isOnGround == false)
        {
            anim.Play("Move");
        }
        if (isOnGround == true)
        {
            if (Mathf.Abs(birdRigidbody.velocity.x) > 0)
            {
                anim.Play("Move");
            }
            else
            {
                anim.Play("Idle");
            }
        }
    }

    /// <summary>
    /// Casts 0.5-long rays left and right, 0.5 below the centre. A wall hit in the direction of
    /// travel reverses the direction and mirrors the sprite through localScale.x.
    /// </summary>
    void Ray()
    {
        Vector2 rayPos = new Vector2(transform.localPosition.x - 0.5f, transform.localPosition.y - 0.5f);
        Vector2 rayVelocity = Vector2.left * 0.5f;
        float raylength = 0.5f;

        Debug.DrawRay(rayPos, rayVelocity, Color.red);
        RaycastHit2D hit = Physics2D.Raycast(rayPos, rayVelocity, raylength, groundLayer);

        Vector2 rayPos2 = new Vector2(transform.localPosition.x + 0.5f, transform.localPosition.y - 0.5f);
        Vector2 rayVelocity2 = Vector2.right * 0.5f;
        float raylength2 = 0.5f;

        Debug.DrawRay(rayPos2, rayVelocity2, Color.red);
        RaycastHit2D hit2 = Physics2D.Raycast(rayPos2, rayVelocity2, raylength2, groundLayer);

        if (hit.collider != null)
        {
            if (isLeftMove)
            {
                isLeftMove = false;
                isRightMove = true;
                transform.localScale = new Vector3(-1, 1, 1);
            }
        }
        if (hit2.collider != null)
        {
            if (isRightMove)
            {
                isRightMove = false;
                isLeftMove = true;
                transform.localScale = new Vector3(1, 1, 1);
            }
        }
    }
}
