/*
 * Spawns a defeat explosion at a random offset every 0.1 seconds while active, playing a sound
 * each time.
 */
using UnityEngine;

public class CyberDragonDestoryScript : MonoBehaviour
{
    private float explosionCDTime;
    [SerializeField] private AudioSource[] audioSource;
    [SerializeField] private GameObject defeatExplosionEffect;
    private void Start()
    {
    }
    private void Update()
    {
        // The timer starts at 0, so the first explosion comes on the first frame.
        explosionCDTime -= 1f * Time.deltaTime;
            if (explosionCDTime < 0)
            {
                explosionCDTime = 0.1f;
                // Integer Random.Range excludes the top, so offsets are whole units from -3 to 2
                // in x and -4 to 3 in y.
                Instantiate(defeatExplosionEffect, new Vector3(transform.position.x + Random.Range(-3, 3), transform.position.y + Random.Range(-4, 4), transform.position.z), Quaternion.identity).active = true;
                audioSource[0].Play();
            }
    }
}
