/*
 * A breakable stone. When a trigger named FireBall or BoomAreaCheck touches it, it plays its break
 * animation and shakes the camera through CameraFollow.isShake. Two seconds later it shows its
 * explosion and deactivates itself. When is1_3Stage is set, it also sets isDown on targetObject's
 * SpikeGroup1_3Script.
 */
using UnityEngine;

public class StoneScript : MonoBehaviour
{
    Rigidbody2D rigidbody2;
    [SerializeField] CameraFollow cameraFollow;
    [SerializeField] GameObject explosionGameobject;
    [SerializeField] Animator anim;
    [SerializeField] GameObject chargeSoundEffect, boomSoundEffect;
    bool isCharge;

    [SerializeField] GameObject targetObject;

    public bool is1_3Stage;
    // Start is called before the first frame update
    void Start()
    {
        rigidbody2 = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        // While the stone falls it is locked in x so it drops straight; rising or resting leaves
        // only rotation frozen. The constraints are rewritten every frame.
        if (rigidbody2.velocity.y < 0)
        {
            rigidbody2.constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
        }
        else
        {
            rigidbody2.constraints = RigidbodyConstraints2D.FreezeRotation;
        }

        if (isCharge)
        {
            // Set again every frame while charging; StoneExplosion is where it gets cleared.
            cameraFollow.isShake = true;
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "FireBall")
        {
            isCharge = true;
            anim.Play("stoneBreak");
            chargeSoundEffect.active = true;
            // Each matching trigger schedules its own StoneExplosion call, so two hits within two
            // seconds queue two calls.
            Invoke("StoneExplosion", 2f);
        }
        if (collision.transform.name == "BoomAreaCheck")
        {
            isCharge = true;
            anim.Play("stoneBreak");
            chargeSoundEffect.active = true;
            Invoke("StoneExplosion", 2f);
        }
    }

    void StoneExplosion()
    {
        boomSoundEffect.active = true;
        // Detaching first keeps the explosion visible after the stone is deactivated below,
        // because an inactive parent makes its children inactive too.
        explosionGameobject.transform.parent = null;
        explosionGameobject.active = true;
        isCharge = false;
        cameraFollow.isShake = false;
        gameObject.active = false;

        if (is1_3Stage)
        {
            targetObject.GetComponent<SpikeGroup1_3Script>().isDown = true;
        }

    }

    void StoneReset()
    {

    }
}
