/*
 * Drives a rocket that rises, aims at the object named Nell, then drops on that spot. Start tweens
 * it up to y = -35, spawns an aim marker and chains Invoke timers: the collider turns on at 0.5 s,
 * LockPlayer at 2 s makes the marker follow Nell, CancelLockPlayer at 4 s freezes the marker, and
 * CancelRaise at 6 s moves the rocket above the marker and lets gravity pull it down. Falling
 * below y = -57 or touching a listed object destroys both the rocket and the marker.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class BangRocket : MonoBehaviour
{
    bool isRaise = true;

    [SerializeField]
    GameObject aimTarget;
    Rigidbody2D rigidbody2D;
    bool isAim = false;
    [SerializeField]
    GameObject rocket;
    GameObject aimObject;
    [SerializeField]
    GameObject explosion;
    // Start is called before the first frame update
    void Start()
    {
        rigidbody2D = GetComponent<Rigidbody2D>();
        Invoke("LockPlayer",2f);
        aimObject = Instantiate(aimTarget, new Vector3(0f, 0f, 0f), Quaternion.identity);
        Invoke("BoxColliderShow", 0.5f);
        // The 1 s rise runs alongside the Invoke timers, so it has finished before aiming starts
        // at 2 s.
        transform.DOMoveY(-35f, 1f).SetEase(Ease.OutExpo);
    }

    void BoxColliderShow()
    {
        GetComponent<BoxCollider2D>().enabled = true;
    }
    // Update is called once per frame
    void Update()
    {
        if (isAim)
        {
            // The marker stays on a fixed line at y = -52.5, and Nell is looked up by name every
            // frame while aiming.
            aimObject.transform.position = new Vector3( GameObject.Find("Nell").transform.position.x, -52.5f, 0f);
        }
        if (transform.position.y < -57f)
        {
            Destroy(aimObject);
            Destroy(gameObject);
        }
        
    }
    void LockPlayer()
    {
        isAim = true;
        aimObject.GetComponent<Animator>().Play("aimTarget");
        Invoke("CancelLockPlayer", 2f);
        aimObject.active = true;
    }
    void CancelLockPlayer()
    {
        isAim = false;
        aimObject.GetComponent<Animator>().Play("aimTargetLock");
        Invoke("CancelRaise", 2f);
    }
    void CancelRaise()
    {
        isRaise = false;
        transform.position = new Vector3(aimObject.transform.position.x, -35f, 0f);
        rocket.transform.rotation = new Quaternion(0f,0f,180f,0f);
        rigidbody2D.gravityScale = 2f;
        rigidbody2D.velocity = new Vector2(0f, -15f);
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "Nell" || collision.name == "Bang" || collision.name == "ColliderTilemapP3")
        {
            rigidbody2D.velocity = new Vector2(0f,0f);
            // Detached first so the explosion is not destroyed along with the rocket two lines
            // below.
            explosion.transform.parent = null;
            explosion.active = true;
            Destroy(aimObject);
            Destroy(gameObject);
        }
    }
}
