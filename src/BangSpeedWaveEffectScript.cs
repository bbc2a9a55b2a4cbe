/*
 * Spawns a speed-wave effect every 0.02 s, counted down by CDTime. It uses prefab 0 while the
 * referenced body moves upward, and prefab 1 when it moves downward or is still. The effect copies
 * the body's x scale, so it mirrors the same way.
 */
using UnityEngine;

public class BangSpeedWaveEffectScript : MonoBehaviour
{
    [SerializeField]
    Rigidbody2D rigidbody2D;
    public float CDTime;
    [SerializeField]
    GameObject[] speedWaveObject;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // CDTime is public, so setting it from outside delays the next spawn.
        CDTime -= 1f*Time.deltaTime;
        if (CDTime < 0f)
        {
           
            if (rigidbody2D.velocity.y > 0f)
            {
                GameObject thefx = Instantiate(speedWaveObject[0], transform.position, Quaternion.identity) as GameObject;
                thefx.transform.localScale = new Vector3(rigidbody2D.transform.localScale.x,1f, 1f);
            }
            else
            {
                GameObject thefx = Instantiate(speedWaveObject[1], transform.position, Quaternion.identity) as GameObject;
                thefx.transform.localScale = new Vector3(rigidbody2D.transform.localScale.x, 1f, 1f);
            }
            // The timer is reset, not added to, so at most one effect spawns per frame even after
            // a long frame.
            CDTime = 0.02f;
        }
    }
}
