/*
 * Controls a cloud that falls while isDrop is set. On hitting the Cloud320Check trigger, it
 * reverses into an upward flight with camera shake and a trail of spawned objects. One second
 * later, CancelShake ends the shake and releases the spike, trap and ground objects. At two
 * seconds the cloud destroys itself.
 */
using UnityEngine;

public class Cloud1_320Script : MonoBehaviour
{
    public bool isDrop = false;
    Rigidbody2D rb;
    Animator anim;
    bool isFly;
    bool isShake;
    [SerializeField]
    GameObject flyObj;
    float flyTime;
    [SerializeField]
    CameraFollow cameraFollow;
    [SerializeField]
    GameObject spike;
    [SerializeField]
    TrapScript trap3_19;
    [SerializeField]
    GameObject trap3_21;
    [SerializeField]
    GameObject cloudGround;
    [SerializeField]
    GameObject cloudSound;
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
    }

    void Update()
    {
        if (isDrop)
        {
            rb.gravityScale = 3;
            anim.Play("Cloud2Attack");
        }
        if (isFly)
        {
            // flyTime drops by 3 per second and resets to 0.1, so a new object spawns about every
            // 0.033 seconds, at most one per frame. Each is offset by up to 0.5 in x and y.
            flyTime -= 3 * Time.deltaTime;
            if (flyTime <0)
            {
                Instantiate(flyObj, new Vector3(this.transform.position.x + Random.Range(-0.5f,0.5f), this.transform.position.y + Random.Range(-0.5f, 0.5f), this.transform.position.z), Quaternion.identity);
                flyTime = 0.1f;
                
            }
        }
        if (isShake)
        {
            cameraFollow.isShake = true;
        }
    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "Cloud320Check")
        {
            // Clearing isDrop keeps Update from resetting gravity to 3 and replaying the attack
            // clip over the flight.
            isDrop = false;
            rb.velocity = new Vector2(0, 10);
            rb.gravityScale = -3;
            anim.Play("CloudFly");
            cloudSound.active = true;
            isShake = true;
            isFly = true;

            Invoke("CancelShake",1);
            Invoke("CancelFly", 2);
        }
    }
    void CancelShake()
    {
        isShake = false;
        cameraFollow.isShake = false;
        spike.GetComponent<Rigidbody2D>().simulated = true;
        spike.GetComponent<Rigidbody2D>().gravityScale = 3;
        trap3_19.targetAim[0] = false;
        trap3_21.active = true;
        cloudGround.active = true;
    }
    void CancelFly()
    {
        Destroy(this.gameObject);
    }
}
