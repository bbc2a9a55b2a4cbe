using UnityEngine;

public class IdleAppleExplosionScript : MonoBehaviour{
    [SerializeField]
    private GameObject explosion;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Only a collider named PlayerHurtZone sets it off; explosion must not be a child, or Destroy
    /// removes it too.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.name == "PlayerHurtZone")
        {
            explosion.active = true;
            Destroy(gameObject);
        }
    }
}
