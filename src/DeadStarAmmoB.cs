/*
 * On entering any trigger, this projectile shakes the camera, hides itself, releases its explosion
 * effect into the scene root and schedules its own destruction half a second later.
 */
using UnityEngine;
using Com.LuisPedroFonseca.ProCamera2D;
public class DeadStarAmmoB : MonoBehaviour
{
    [SerializeField] private GameObject bang;
    [SerializeField] private GameObject anim;
    [SerializeField] private BoxCollider2D boxCollider2D;
    [SerializeField] private AudioSource audioSource;
    [SerializeField] private GameObject ammoExplosionEffect;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        GameObject.Find("Main Camera").GetComponent<CameraShakeCheck>().shakeTime = 0.2f;
        gameObject.active = false;
        Invoke("DestroyNow", 0.5f);
        print(this.transform.position);
        audioSource.Play();
        ammoExplosionEffect.active = true;
        // Unparenting matters because, while still a child, the effect would stay hidden under
        // this inactive object and be destroyed along with it.
        ammoExplosionEffect.transform.parent = null;
    }
    void OnCollisionEnter2D(Collision2D collision)
    {
        print("qswqex111");
        audioSource.Play();
    }
    void DestroyNow()
    {
        Destroy(this.gameObject);
    }
}
