using UnityEngine;

/// <summary>
/// Follows the target each frame and plays the sound whenever it collides with an object named
/// "bell".
/// </summary>
public class BellFllowScript : MonoBehaviour
{
    [SerializeField]
    GameObject target;
    [SerializeField]
    AudioSource audio;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = target.transform.position;
    }
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.name == "bell")
        {
            audio.Play();
        }
    }
}
