/*
 * Enemy controller that patrols left and right, turning at walls and at ledges. It wakes when the
 * player enters its attack check zone and attacks on a 5-second cooldown. On its first hurt it
 * swaps to nextAnim, and below 2 hp it shakes and spawns fire. At hp 0 it plays a death sequence
 * and explodes 1.5 seconds later. Update drives every step each frame, and hp and isHurt are
 * shared with the IsLifeCheck component.
 */
using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine;

public class LeoTerminatorScript : MonoBehaviour
{
    [SerializeField]
    private GameObject[] deadArea;
    [SerializeField]
    private Animator anim;
    [SerializeField]
    private GameObject nextAnim;
    [SerializeField]
    private Rigidbody2D rigidbody2D;
    [SerializeField]
    private BoxCollider2D hurtCollider;
    /// <summary>
    /// Set each frame by CheckGround from three downward rays.
    /// </summary>
    public bool isOnGround;
    /// <summary>
    /// Patrol direction flags. Turning sets one and clears the other; if both are false, no
    /// horizontal velocity is applied even while Run plays.
    /// </summary>
    [SerializeField]
    private bool isLeftMove;
    [SerializeField]
    private bool isRightMove;
    public LayerMask groundLayer;
    public LayerMask playerLayer;
    /// <summary>
    /// Set once the player enters the check zone and never cleared here, so the enemy keeps moving
    /// afterwards.
    /// </summary>
    public bool isActive;
    [SerializeField]
    private bool isMove;
    [SerializeField]
    private bool isCanAttack;
    [SerializeField]
    private bool isAttack;
    /// <summary>
    /// An attack may start only while this is below 0. Each attack resets it to 5.
    /// </summary>
    [SerializeField]
    private float attackCDTime;
    [SerializeField]
    private bool isHurt;
    [SerializeField]
    private GameObject[] attackArea;
    [SerializeField]
    private IsLifeCheck IsLifeCheck;
    private AnimatorStateInfo stateInfo;
    [SerializeField]
    private LeoTerminatorAttackAreaCheckScript leoTerminatorAttackAreaCheckScript;
    /// <summary>
    /// While set, FlashBody toggles nextAnim's local z each flash tick.
    /// </summary>
    [SerializeField]
    private bool isFlash;
    [SerializeField]
    private float flashCDTime;
    /// <summary>
    /// Phase 0 to 3 of the ShakeBody cycle.
    /// </summary>
    [SerializeField]
    private int shakeNumber;
    [SerializeField]
    private GameObject fireExplosion;
    [SerializeField]
    private GameObject fireExplosion2;
    [SerializeField]
    private GameObject fireBodyBlock;
    [SerializeField]
    private float fireCDTime;
    [SerializeField]
    private GameObject blockGroup;
    [SerializeField]
    private AudioSource audioAttack;
    [SerializeField]
    private AudioSource audio1;
    [SerializeField]
    private AudioSource audio2;

    public float moveSpeed = 3f;

    public bool isLife = true;

    /// <summary>
    /// Seconds between fire spawns while hp is 1 or lower. It drops to 0.1 on death for faster
    /// spawning.
    /// </summary>
    [SerializeField]
    private float fireTime = 0.25f;

    private void Start()
    {
    }

    /// <summary>
    /// Spawns a copy of audio1 with its pitch shifted by up to ±0.3, plays it, and repeats every
    /// 0.1 seconds. The loop stops when the object is destroyed, because pending Invokes on a
    /// destroyed MonoBehaviour do not run.
    /// </summary>
    private void Audio1Play()
    {
        AudioSource component = Instantiate(audio1.gameObject).GetComponent<AudioSource>();
        component.pitch = component.pitch + Random.Range(-0.3f, 0.3f);
        component.Play();
        Invoke("Audio1Play", 0.1f);
    }

    private void LeoExplosion()
    {
        audio2.Play();
        fireExplosion2.active = true;
        // The explosion and body block are unparented so they survive the Destroy below.
        fireExplosion2.transform.parent = null;
        fireBodyBlock.active = true;
        fireBodyBlock.transform.parent = null;
        // The integer Random.Range excludes its upper bound, so the index covers 0 to Count-1.
        ShakePreset shakePreset = ProCamera2DShake.Instance.ShakePresets[Random.Range(0, ProCamera2DShake.Instance.ShakePresets.Count)];
        ProCamera2DShake.Instance.Shake(shakePreset);
        Destroy(gameObject);
    }

    /// <summary>
    /// Casts two 0.6-unit rays outward from 0.4 units either side of the center, 0.7 below it. A
    /// hit on the side it is moving toward reverses direction and mirrors localScale.x: -1 when
    /// moving right, 1 when moving left.
    /// </summary>
    private void CheckWall()
    {
        Vector2 origin = new Vector2(transform.position.x - 0.4f, transform.position.y - 0.7f);
        Vector2 direction = Vector2.left * 0.6f;
        float distance = 0.6f;
        Debug.DrawRay(origin, direction, Color.red);
        RaycastHit2D raycastHit2D = Physics2D.Raycast(origin, direction, distance, groundLayer);
        Vector2 origin2 = new Vector2(transform.position.x + 0.4f, transform.position.y - 0.7f);
        Vector2 direction2 = Vector2.right * 0.6f;
        float distance2 = 0.6f;
        Debug.DrawRay(origin2, direction2, Color.red);
        RaycastHit2D raycastHit2D2 = Physics2D.Raycast(origin2, direction2, distance2, groundLayer);
        if (raycastHit2D.collider != null && isLeftMove)
        {
            isLeftMove = false;
            isRightMove = true;
            transform.localScale = new Vector3(-1f, 1f, 1f);
        }
        if (raycastHit2D2.collider != null && isRightMove)
        {
            isRightMove = false;
            isLeftMove = true;
            transform.localScale = new Vector3(1f, 1f, 1f);
        }
    }

    private void Update()
    {
        CheckWall();
        // Every 0.025 seconds the flash toggles. The shake also steps then, but only while hp is
        // above 0 and at most 1.
        flashCDTime -= 1f * Time.deltaTime;
        if (flashCDTime < 0f)
        {
            flashCDTime = 0.025f;
            FlashBody();
            if (IsLifeCheck.hp <= 1 && IsLifeCheck.hp > 0)
            {
                ShakeBody();
            }
        }
        fireCDTime -= 1f * Time.deltaTime;
        // Fire spawns whenever hp is between 0 and 1 inclusive. This includes the 1.5 seconds
        // after death, when the interval is 0.1.
        if (fireCDTime < 0f && IsLifeCheck.hp <= 1 && IsLifeCheck.hp >= 0)
        {
            fireCDTime = fireTime;
            SpawnFireExplosion();
        }
        // isLife makes the death sequence run once. It starts flashing, speeds up the fire, loops
        // the sound, plays Duck and schedules LeoExplosion.
        if (IsLifeCheck.hp == 0 && isLife)
        {
            isLife = false;
            isFlash = true;
            fireTime = 0.1f;
            Audio1Play();
            anim.Play("Duck");
            Invoke("LeoExplosion", 1.5f);
        }
        if (leoTerminatorAttackAreaCheckScript.isAttackArea && !isActive)
        {
            isActive = true;
        }
        if (leoTerminatorAttackAreaCheckScript.isAttackArea)
        {
            isCanAttack = true;
        }
        else
        {
            isCanAttack = false;
        }
        // isMove is only set true here. Attack and hurt clear it, and it comes back on the next
        // frame both are false.
        if (isActive && !isAttack && !isHurt)
        {
            isMove = true;
        }
        // Read before this frame's Play calls, so the state checks below see the animator as it
        // stood before them.
        stateInfo = anim.GetCurrentAnimatorStateInfo(0);
        CheckGround();
        if (isMove && isLife)
        {
            if (isLeftMove)
            {
                rigidbody2D.velocity = new Vector2(0f - moveSpeed, rigidbody2D.velocity.y);
            }
            if (isRightMove)
            {
                rigidbody2D.velocity = new Vector2(moveSpeed, rigidbody2D.velocity.y);
            }
            anim.Play("Run");
        }
        else
        {
            rigidbody2D.velocity = new Vector2(0f, rigidbody2D.velocity.y);
        }
        // The cooldown is decremented after this check. A freshly set 5 therefore keeps attacks
        // away for about 5 seconds of frames.
        if (isActive && isCanAttack && !isAttack && attackCDTime < 0f && isLife)
        {
            isCanAttack = false;
            isAttack = true;
            isMove = false;
            audioAttack.Play();
            anim.Play("Attack");
            attackCDTime = 5f;
        }
        attackCDTime -= 1f * Time.deltaTime;
        // Runs on the first frame IsLifeCheck reports a hurt. The body swap happens only on the
        // first hurt, because afterwards anim points at nextAnim, which stays active. Flashing
        // stops when RecoverHurtCollider runs 3 seconds later.
        if (IsLifeCheck.isHurt && !isHurt && isLife)
        {
            isMove = false;
            isAttack = false;
            isHurt = true;
            anim.Play("Defeat");
            if (anim.gameObject.active)
            {
                anim.gameObject.active = false;
                nextAnim.active = true;
                anim = nextAnim.GetComponent<Animator>();
                blockGroup.active = true;
                blockGroup.transform.parent = null;
            }
            isFlash = true;
            Invoke("RecoverHurtCollider", 3f);
        }
        // The hurt state ends once the Defeat state's normalizedTime reaches 1.5. IsLifeCheck's
        // flag is cleared so a later hit can be detected.
        if (stateInfo.IsName("Defeat") && stateInfo.normalizedTime >= 1.5f)
        {
            IsLifeCheck.isHurt = false;
            isHurt = false;
            if (isMove)
            {
                anim.Play("Move");
            }
        }
        // Hitbox windows: area 0 is on from 0.09 to 0.27 and area 1 from 0.27 to 0.54. Exactly
        // 0.27 falls in the first window, and outside both windows both areas are off.
        if (stateInfo.IsName("Attack") && stateInfo.normalizedTime >= 0.09f && stateInfo.normalizedTime <= 0.27f)
        {
            attackArea[0].active = true;
            attackArea[1].active = false;
        }
        else if (stateInfo.IsName("Attack") && stateInfo.normalizedTime >= 0.27f && stateInfo.normalizedTime <= 0.54f)
        {
            attackArea[1].active = true;
            attackArea[0].active = false;
        }
        else
        {
            attackArea[1].active = false;
            attackArea[0].active = false;
        }
        // At the end of one playthrough, the enemy returns to moving.
        if (stateInfo.IsName("Attack") && stateInfo.normalizedTime >= 1f)
        {
            isAttack = false;
            isMove = true;
            anim.Play("Move");
        }
        // A hurt during an attack cancels the attack and stops movement.
        if (stateInfo.IsName("Attack") && isHurt)
        {
            isAttack = false;
            isMove = false;
        }
    }

    private void SpawnFireExplosion()
    {
        // The fire explosion is placed randomly within ±1.3 in x and ±1.4 in y of the body at z 0,
        // and the copy is activated.
        Instantiate(fireExplosion, new Vector3(transform.position.x + Random.Range(-1.3f, 1.3f), transform.position.y + Random.Range(-1.4f, 1.4f), 0f), Quaternion.identity).active = true;
    }

    /// <summary>
    /// Four ticks make one cycle: shift +0.1 in x, hold, shift -0.1, hold. This nets zero every 0.1
    /// seconds at the 0.025-second tick.
    /// </summary>
    private void ShakeBody()
    {
        if (shakeNumber == 0)
        {
            nextAnim.transform.localPosition = new Vector3(nextAnim.transform.localPosition.x + 0.1f, nextAnim.transform.localPosition.y, nextAnim.transform.localPosition.z);
            shakeNumber = 1;
            return;
        }
        if (shakeNumber == 1)
        {
            shakeNumber = 2;
            return;
        }
        if (shakeNumber == 2)
        {
            nextAnim.transform.localPosition = new Vector3(nextAnim.transform.localPosition.x - 0.1f, nextAnim.transform.localPosition.y, nextAnim.transform.localPosition.z);
            shakeNumber = 3;
            return;
        }
        if (shakeNumber == 3)
        {
            shakeNumber = 0;
        }
    }

    /// <summary>
    /// Alternates nextAnim's local z between 0 and -100 on each tick while flashing. A z of any
    /// other value is left alone; when not flashing, z is set back to 0.
    /// </summary>
    private void FlashBody()
    {
        if (isFlash)
        {
            if (nextAnim.transform.localPosition.z == -100f)
            {
                nextAnim.transform.localPosition = new Vector3(nextAnim.transform.localPosition.x, nextAnim.transform.localPosition.y, 0f);
                return;
            }
            if (nextAnim.transform.localPosition.z == 0f)
            {
                nextAnim.transform.localPosition = new Vector3(nextAnim.transform.localPosition.x, nextAnim.transform.localPosition.y, -100f);
                return;
            }
        }
        else
        {
            nextAnim.transform.localPosition = new Vector3(nextAnim.transform.localPosition.x, nextAnim.transform.localPosition.y, 0f);
        }
    }

    private void RecoverHurtCollider()
    {
        isFlash = false;
        hurtCollider.enabled = true;
    }

    /// <summary>
    /// Three 0.15-unit downward rays start 1.4 below the center at x -0.475, 0 and +0.475. The
    /// enemy counts as grounded if any of them hits.
    /// </summary>
    private void CheckGround()
    {
        Vector2 origin = new Vector2(transform.position.x - 0.4f, transform.position.y + 1.4f);
        Vector2 direction = Vector2.up * 0.1f;
        Debug.DrawRay(origin, direction, Color.red);
        Vector2 origin2 = new Vector2(transform.position.x, transform.position.y - 1.4f);
        Vector2 direction2 = Vector2.down * 0.15f;
        float distance = 0.15f;
        Debug.DrawRay(origin2, direction2, Color.red);
        RaycastHit2D raycastHit2D = Physics2D.Raycast(origin2, direction2, distance, groundLayer);
        Vector2 origin3 = new Vector2(transform.position.x - 0.475f, transform.position.y - 1.4f);
        Vector2 direction3 = Vector2.down * 0.15f;
        float distance2 = 0.15f;
        Debug.DrawRay(origin3, direction3, Color.red);
        RaycastHit2D raycastHit2D3 = Physics2D.Raycast(origin3, direction3, distance2, groundLayer);
        Vector2 origin4 = new Vector2(transform.position.x + 0.475f, transform.position.y - 1.4f);
        Vector2 direction4 = Vector2.down * 0.15f;
        float distance3 = 0.15f;
        Debug.DrawRay(origin4, direction4, Color.red);
        RaycastHit2D raycastHit2D5 = Physics2D.Raycast(origin4, direction4, distance3, groundLayer);
        if (raycastHit2D.collider == null && raycastHit2D3.collider == null && raycastHit2D5.collider == null)
        {
            isOnGround = false;
        }
        else if (raycastHit2D.collider != null || raycastHit2D3.collider != null || raycastHit2D5.collider != null)
        {
            isOnGround = true;
        }
        // Ledge turning is skipped while rising faster than 0.05. This avoids flips during a jump
        // or bounce.
        if (!(rigidbody2D.velocity.y <= 0.05f))
        {
            return;
        }
        // Turns at a ledge: the front outer ray finds nothing while another ray still hits. For
        // example, moving left with the x-0.475 ray missing but the center ray hitting flips the
        // enemy to the right.
        if (raycastHit2D3.collider == null && isOnGround && isLeftMove)
        {
            isLeftMove = false;
            isRightMove = true;
            transform.localScale = new Vector3(-1f, 1f, 1f);
        }
        if (raycastHit2D5.collider == null && isOnGround && isRightMove)
        {
            isRightMove = false;
            isLeftMove = true;
            transform.localScale = new Vector3(1f, 1f, 1f);
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        _ = collision.transform.name == "IsEnemyActiveZone";
    }
}
