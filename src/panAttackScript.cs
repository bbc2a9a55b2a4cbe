using UnityEngine;

public class panAttackScript : MonoBehaviour
{
    [SerializeField]
    AudioSource audio;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Collider names are matched exactly, so a renamed collider gets no sound or push.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "MouseHurtArea")
        {
            audio.Play();
        }
        if (collision.name == "PlayerArea")
        {
            // Pushes the player right at 10, which needs a Rigidbody2D on PlayerArea's parent.
            collision.transform.parent.GetComponent<Rigidbody2D>().velocity = new Vector2(10,0);
            audio.Play();
        }
        if (collision.name == "LawAnim")
        {
            audio.Play();
        }
    }
}
