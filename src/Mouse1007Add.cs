/*
 * Sets off a one-time event when this object moves left past a fixed x. It plays a sound, shakes
 * the camera for two seconds through CameraShakeCheck, and two seconds later sends the first
 * target falling and plays the second target's audio.
 */
using UnityEngine;

public class Mouse1007Add : MonoBehaviour
{
    [SerializeField]
    private CameraShakeCheck cameraShakeCheck;
    [SerializeField]
    private AudioSource effect;

    // Start is called before the first frame update
    private bool eba = false;
    void Start()
    {
    }

    // Update is called once per frame
    [SerializeField]
    private GameObject[] target;
    void Update()
    {
        // The eba flag latches after the first crossing, so the sound, shake and Invoke run once
        // even though Update keeps seeing x below the threshold.
        if(transform.localPosition.x <= 51.13031f && eba == false)
        {
            effect.Play();
            Invoke("Action3_2", 2.0f);
            eba = true;
            cameraShakeCheck.shakeTime = 2.0f;
        }
        // When the saved value for "1-4" reaches 3, the object removes itself every time, even if
        // the event has already run.
        if(PlayerPrefs.GetInt("1-4") == 3)
        {
            Destroy(gameObject);
        }
    } 
    private void Action3_2()
    {
        // If a target is missing or has no Rigidbody2D or AudioSource, the exception is swallowed
        // and the rest of the block is skipped.
        try{
        target[0].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
        target[0].GetComponent<Rigidbody2D>().velocity = new Vector2(0, -12);
        target[1].GetComponent<AudioSource>().Play();
        }
        catch{
            
        }
    }
}
