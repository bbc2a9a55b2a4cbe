/*
 * Drives an enemy that waits in place, repeatedly charges and fires shots, can switch to a big
 * laser, and dies on contact with Nell or a Mouse-tagged collider. Update ticks the shot cooldown,
 * enables shooting once the enemy sits at y 4.5, and spawns explosions while dead. Delayed steps
 * run through Invoke: CanShootCheck, Shooting, Shooted, the BigLaser calls and BigExplosion. The
 * public isCanShootBigLaser works as a stage value, where 0 means normal, 1 means requested and 2
 * means under way.
 */
using UnityEngine;
using DG.Tweening;
using Com.LuisPedroFonseca.ProCamera2D;

public class DeadStarScript : MonoBehaviour
{
    [SerializeField] private bool isCanShoot;
    [SerializeField] private bool isShooting;
    [SerializeField] private bool isShootFlash;
    [SerializeField] private float shootCDTime = 0.1f;
    [SerializeField] private bool isLaserShoot;
    [SerializeField] private bool isLife = true;
    /// <summary>
    /// Other code sets this to 1 to start the big laser, and Update moves it to 2 so the sequence
    /// starts only once. Any value other than 0 stops normal shooting.
    /// </summary>
    public int isCanShootBigLaser;
    [SerializeField] private GameObject bigLaser;
    [SerializeField] private GameObject[] bigLaserCharge;
    [SerializeField] private int bigLaserCount;
    [SerializeField] private GameObject ammoObject;
    [SerializeField] private GameObject ammoFlash;
    public bool isReady;
    [SerializeField] private Animator anim;
    AnimatorStateInfo animInfo;

    [SerializeField] private BoxCollider2D boxCollider2D;
    [SerializeField] private Rigidbody2D rigidbody2D;
    /// <summary>
    /// Indexes 0 (charge), 1 (shot), 4 (death explosions), 5 (hit) and 6 (final explosion) are
    /// played, so the array needs at least seven entries.
    /// </summary>
    [SerializeField] private AudioSource[] audioSource;
    [SerializeField] private GameObject defeatExplosionEffect;
    [SerializeField] private float effectCDTime;
    [SerializeField] private GameObject camera;
    void Start()
    {
    }
    void Update()
    {
        animInfo = anim.GetCurrentAnimatorStateInfo(0);

        if (!isShooting)
        {
            // The cooldown keeps counting before shooting is enabled, so the first shot can start
            // on the first frame that isCanShoot is true.
            shootCDTime -= 1.0f * Time.deltaTime;
        }

        if (isLife && isCanShootBigLaser == 0)
        {
            if (animInfo.normalizedTime > 1 && animInfo.IsName("Shoot"))
            {
                anim.Play("Idle");
            }

            // This is an exact float comparison, so it fires only when y is exactly 4.5. isReady
            // latches so that CanShootCheck is scheduled just once, 1 s later.
            if (this.transform.position.y == 4.5f && !isReady)
            {
                isReady = true;
                Invoke("CanShootCheck", 1f);
            }
            if (isCanShoot)
            {

                boxCollider2D.enabled = true;


                if (!isShooting)
                {
                    // Each shot cycle runs like this: the flash grows to full size over 1 s,
                    // Shooting spawns the ammo, and Shooted ends the cycle 1 s later so the 0.1 s
                    // cooldown can run again.
                    if (shootCDTime < 0)
                    {
                        isShooting = true;
                        shootCDTime = 0.1f;
                        ammoFlash.active = true;
                        ammoFlash.transform.DOScale(new Vector3(1f, 1f, 1f), 1f);
                        Invoke("Shooting", 1f);
                        anim.Play("Charging");

                        audioSource[0].Play();

                    }
                }



            }
        }
        else if (!isLife)
        {
            effectCDTime -= 1f * Time.deltaTime;
            if (effectCDTime < 0)
            {
                effectCDTime = 0.1f;
                GameObject defeat = Instantiate(defeatExplosionEffect, this.transform.position, Quaternion.identity);
                defeat.active = true;
                audioSource[4].Play();
            }
        }






        // This check sits outside the life branches, so it runs whatever isLife is. Pending shot
        // steps are cancelled, then charge pieces 0, 1 and 2 appear at 0, 0.2 and 0.4 s, and the
        // laser fires at 0.6 s.
        if (isCanShootBigLaser == 1)
        {
            isCanShootBigLaser = 2;

            CancelInvoke("Shooting");
            CancelInvoke("Shooted");
            BigLaserCharge();
            Invoke("BigLaserCharge", 0.2f);
            Invoke("BigLaserCharge", 0.4f);
            Invoke("BigLaserShoot", 0.6f);
        }




    }
    private void BigLaserCharge()
    {
        bigLaserCharge[bigLaserCount].active = true;
        bigLaserCount += 1;
    }
    private void BigLaserShoot()
    {
        bigLaser.active = true;
    }
    void Shooting()
    {
        audioSource[1].Play();
        anim.Play("Shoot");

        ammoFlash.active = false;
        ammoFlash.transform.localScale = new Vector3(0f, 0f, 0f);
        Invoke("Shooted", 1f);
        GameObject ammo = Instantiate(ammoObject, new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), Quaternion.identity);

    }
    void Shooted()
    {
        ammoFlash.transform.localScale = new Vector3(0f, 0f, 0f);
        isShooting = false;
    }

    void CanShootCheck()
    {
        isCanShoot = true;
    }
    void BigExplosion()
    {
        audioSource[6].Play();
        ProCamera2DShake prC2DS = ProCamera2DShake.Instance;

        var shakePreset = prC2DS.ShakePresets[0];
        prC2DS.Shake(shakePreset);
        Destroy(this.gameObject);
    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "Nell")
        {
            if (isLife)
            {
                ProCamera2DShake prC2DS = ProCamera2DShake.Instance;

                var shakePreset = prC2DS.ShakePresets[Random.Range(0, ProCamera2DShake.Instance.ShakePresets.Count)];
                prC2DS.Shake(shakePreset);
            }
            Destroy(ammoFlash.gameObject);

            // Kills the player by clearing the IsLifeCheck on its PlayerHurtZone child; this enemy
            // is marked dead as well.
            collision.transform.Find("PlayerHurtZone").GetComponent<IsLifeCheck>().isLife = false;

            isLife = false;

            CancelInvoke("Shooting");
            CancelInvoke("CanShootCheck");
            // The enemy is knocked up and to the right, given gravity 4 and has its collider
            // turned off, so it falls away.
            rigidbody2D.AddForce(new Vector2(200, 200));
            rigidbody2D.gravityScale = 4;
            boxCollider2D.enabled = false;
            audioSource[5].Play();
            Invoke("BigExplosion", 1.5f);
        }
        if (collision.tag == "Mouse")
        {
            if (isLife)
            {
                ProCamera2DShake prC2DS = ProCamera2DShake.Instance;

                var shakePreset = prC2DS.ShakePresets[Random.Range(0, ProCamera2DShake.Instance.ShakePresets.Count)];
                prC2DS.Shake(shakePreset);
            }
            Destroy(ammoFlash.gameObject);

            collision.transform.Find("MouseHurtArea").GetComponent<IsLifeCheck>().isLife = false;

            isLife = false;

            CancelInvoke("Shooting");
            CancelInvoke("CanShootCheck");
            rigidbody2D.AddForce(new Vector2(200, 200));
            rigidbody2D.gravityScale = 4;
            boxCollider2D.enabled = false;
            audioSource[5].Play();
            Invoke("BigExplosion", 1f);




            // Only the Mouse branch reshapes the camera rooms: room 0 drops to zero height and
            // room 4 grows to 1000.
            camera.GetComponent<ProCamera2DRooms>().Rooms[0].Dimensions.y = 0;
            camera.GetComponent<ProCamera2DRooms>().Rooms[4].Dimensions.y = 1000;
        }
    }
}
