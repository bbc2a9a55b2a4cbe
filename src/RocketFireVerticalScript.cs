/*
 * Flies a rocket diagonally down-left after Launch; on any trigger contact it halts, explodes,
 * shakes the camera, vibrates the gamepad and flings four fire-ball pieces upward, then
 * deactivates three seconds later. Launch resets pieces, collider and animation so one object can
 * be reused. Start caches the Rigidbody2D and the GamePadVibrate component found by name, so it
 * must run before any collision.
 */
using UnityEngine;

public class RocketFireVerticalScript : MonoBehaviour {
		
	// Use this for initialization
	void Start () {
        gamePadVibrate = GameObject.Find("GamePadVibrate").GetComponent<GamePadVibrateScript>();
        body = GetComponent<Rigidbody2D>();
	}

	// Update is called once per frame
	void Update () {

       if(isMove){
        // Moves 20 units per second on both axes, a 45-degree path; at 60 fps that is about 0.33
        // units per frame.
        transform.position = new Vector3(transform.position.x - 20 * Time.deltaTime, transform.position.y - 20 * Time.deltaTime, transform.position.z);
       }
       
       
       
	}

    public void Launch(Vector3 startPosition)
    {
        gameObject.active = true;
        fireBall.active = false;
        // Pieces were flung away by the last explosion, so they return to the rocket's center.
        fireBallObj[0].transform.localPosition = new Vector3(0, 0, 0);
        fireBallObj[1].transform.localPosition = new Vector3(0, 0, 0);
        fireBallObj[2].transform.localPosition = new Vector3(0, 0, 0);
        fireBallObj[3].transform.localPosition = new Vector3(0, 0, 0);


        isMove = true;
        transform.position = startPosition;
        audioRocket.Play();
        boxCollider2D.enabled = true;
        anim.active = true;
        explosionEffect.active = false;
        explosionEffect.transform.position = transform.position;
    }

    [SerializeField]
    bool isMove = false;

    [SerializeField]
    GameObject bang;
    [SerializeField]
    GameObject anim;
    [SerializeField]
    AudioSource audioRocket;

    [SerializeField]
    AudioSource boomSound;

    [SerializeField]
    BoxCollider2D boxCollider2D;

    [SerializeField]
    GameObject fireBall;

    [SerializeField]
    GameObject[] fireBallObj;

    void OnTriggerEnter2D(Collider2D collision)
    {
        gamePadVibrate.Vibrate(0.5f);
        GameObject.Find("Main Camera").GetComponent<CameraShakeCheck>().shakeTime = 0.2f;
        // Fan the pieces out, two left and two right, all with upward speed 25.
        fireBallObj[0].GetComponent<Rigidbody2D>().velocity = new Vector2(-8,25);
        fireBallObj[1].GetComponent<Rigidbody2D>().velocity = new Vector2(-4, 25);
        fireBallObj[2].GetComponent<Rigidbody2D>().velocity = new Vector2(4, 25);
        fireBallObj[3].GetComponent<Rigidbody2D>().velocity = new Vector2(8, 25);
        fireBall.active = true;
        anim.active = false;

        body.velocity = new Vector2(0, 0);
        body.gravityScale = 0;
        isMove = false;
        boxCollider2D.enabled = false;
        bang.gameObject.active = true;
        boomSound.Play();


        explosionEffect.active = true;
        // The delay gives the explosion and fire balls time to play before the rocket is hidden.
        Invoke("DisActive", 3);
       
    }

    [SerializeField]
    GameObject explosionEffect;
   
    void DisActive()
    {
        gameObject.active = false;
    }

    Rigidbody2D body;
    GamePadVibrateScript gamePadVibrate;
}
