/*
 * Controls a thrown apple. Each frame it mirrors the two attack flags onto their hitbox objects,
 * then moves the apple by actionNumber: 2 flies left and 3 flies right at a fixed speed with
 * optional vertical speed and spin. Mode -1 leaves motion to physics and only counts direction
 * reversals and spins the visual child. Hitting layer 8 removes the apple, and triggers play a hit
 * sound or spawn an explosion at the player's hurt zone.
 */
using UnityEngine;

public class appleScript : MonoBehaviour
{
    public bool isPlayerAttact;
    [SerializeField]
    GameObject playerAttack;
    public bool isEnemyAttack;
    [SerializeField]
    GameObject enemyAttack;
    [SerializeField]
    AudioSource audioHitEffect;

    public int actionNumber;
    /// <summary>
    /// This is the horizontal speed for modes 2 and 3; actionNumber supplies the sign.
    /// </summary>
    [SerializeField]
    float speed=10;
    /// <summary>
    /// This holds the last direction seen in mode -1: -1 after moving right and 1 after moving
    /// left. Starting at -1, the first leftward motion already counts as a reversal.
    /// </summary>
    int pingpong=-1;
    public int pingpongNumber;
    [SerializeField]
    bool isDestory;
    bool isShowAnim;
    [SerializeField]
    GameObject appleAnim;
    [SerializeField]
    bool isRangeY;
    [SerializeField]
    float speedY;
    [SerializeField]
    bool isBoom;
    [SerializeField]
    GameObject explosionGameobject;
    // Start is called before the first frame update
    void Start()
    {
        // Detaching the hit sound keeps it from being destroyed along with the apple.
        audioHitEffect.transform.parent = null;
    }

    // Update is called once per frame
    void Update()
    {
        // Both flags are public, so other code switches the hitboxes just by setting them.
        if (isPlayerAttact == true)
        {
            playerAttack.active = true;
        }
        else { playerAttack.active = false; }
        if (isEnemyAttack == true)
        {
            enemyAttack.active = true;
        }else { enemyAttack.active = false; }

        if (actionNumber == 2)
        {
            if (isRangeY)
            {
                GetComponent<Rigidbody2D>().velocity = new Vector2(-speed, speedY);
            }
            else { GetComponent<Rigidbody2D>().velocity = new Vector2(-speed, 0); }
            // The apple spins at 3000 degrees per second, counter-clockwise when flying left and
            // clockwise when flying right.
            transform.Rotate(new Vector3(0, 0, 3000) * Time.deltaTime);
        }

        if (actionNumber == 3)
        {

            if (isRangeY)
            {
                GetComponent<Rigidbody2D>().velocity = new Vector2(speed, speedY);
            }
            else { GetComponent<Rigidbody2D>().velocity = new Vector2(speed, 0); }
            transform.Rotate(new Vector3(0, 0, -3000) * Time.deltaTime);
        }
        // For example, moving right, then left, then right gives a pingpongNumber of 2. The first
        // rightward frame matches the initial -1 and is not counted.
        if (actionNumber == -1)
        {
            if (pingpong == 1 && GetComponent<Rigidbody2D>().velocity.x > 0)
            {
                pingpong = -1;
                pingpongNumber++;
            }
            if (pingpong == -1 && GetComponent<Rigidbody2D>().velocity.x < 0)
            {
                pingpong = 1; 
                pingpongNumber++;
            }
            if (GetComponent<Rigidbody2D>().velocity.x > 0)
            { appleAnim.transform.Rotate(0, 0, -3000 * Time.deltaTime); }  else 
            { if(GetComponent<Rigidbody2D>().velocity.x < 0) { appleAnim.transform.Rotate(0, 0, 3000 * Time.deltaTime); } }
        }
    }
    /// <summary>
    /// Float Random.Range includes both ends. The result is used only when isRangeY is set and
    /// actionNumber is 2 or 3.
    /// </summary>
    public void SetRandomSpeedY(float min,float max)
    {
        speedY = Random.Range(min,max);
    }
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.layer == 8)
        {
            // Mode -1 apples are deactivated rather than destroyed, and only while their
            // Mouse1006AppleScript is disabled. That component must be present on this object.
            if (actionNumber != -1)
            {
                if (isDestory == true)
                {
                    Destroy(this.gameObject);
                }
            }
            else
            {
                if (GetComponent<Mouse1006AppleScript>().enabled == false)
                {
                    this.gameObject.active = false;
                }
            }

        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.layer == 15 && isPlayerAttact == true)
        {
            // Pitch rises by 0.05 on each hit and nothing here resets it. Starting from 1.0, the
            // fourth hit plays at 1.2.
            audioHitEffect.pitch+=0.05f;
            audioHitEffect.Play();
        }
        if (collision.gameObject.name == "PlayerHurtZone" && isBoom== true)
        {
            // The explosion spawns at the apple's position whether or not isDestory then removes
            // the apple.
            Instantiate(explosionGameobject, new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
            if (isDestory == true)
            {
                Destroy(this.gameObject);
            }
        }
    }
}
