/*
 * Shakes an object by moving it around a square. While isShake is true, each step moves it
 * shakeSpeed in x, then in y, back in x, then back in y, with a short timer between steps. With
 * isWeak set, shakeSpeed drains by weakSpeed per second. Once it reaches zero or below, isShake
 * turns off, so the shake fades out by itself.
 */
using UnityEngine;

public class ObjectShakeScript : MonoBehaviour
{
    [SerializeField]
    private float shakeSpeed = 1f;
    [SerializeField]
    private float weakSpeed = 1f;

    [SerializeField]
    private float resetTime = 0.01f;

    public bool isShake;

    [SerializeField]
    private bool isWeak;

    private float timer = 0f;

    private int moveOrder = 0;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // With a 1 s shake and 1 s weaken speed, shakeSpeed reaches 0 after about one second and
        // the shake stops. It is not restored, so a later shake needs shakeSpeed reset from
        // outside.
        if(isWeak)
        {
            if(isShake)
            {
                if(shakeSpeed > 0f)
                {
                    shakeSpeed -= weakSpeed * Time.deltaTime;
                }
                else{
                    isShake = false;
                }
            }
            
        }

        // The timer keeps counting down while idle. A shake that starts again moves on its first
        // frame.
        timer -= 1f * Time.deltaTime;
        
        if(isShake && timer <= 0)
        {
            // The four moves cancel out only while shakeSpeed stays the same across them. While
            // weakening, each cycle leaves a small drift.
            if(moveOrder == 0)
            {
                transform.position = new Vector3(transform.position.x + shakeSpeed, transform.position.y, transform.position.z);
                moveOrder += 1;
            }

            else if(moveOrder == 1)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y + shakeSpeed, transform.position.z);
                moveOrder += 1;
            }

            else if(moveOrder == 2)
            {
                transform.position = new Vector3(transform.position.x - shakeSpeed, transform.position.y, transform.position.z);
                moveOrder += 1;
            }

            else if(moveOrder == 3)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y - shakeSpeed, transform.position.z);
                moveOrder = 0;
            }
            // A 0.01 s gap is shorter than most frames, so in practice one step happens per frame.
            timer = 0.01f;
        }
    }
}
