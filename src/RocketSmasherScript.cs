/*
 * Flies a reusable rocket diagonally down-left until it touches any trigger, then shows an
 * explosion with camera shake, sound and gamepad vibration. SetRocket places and re-arms it. The
 * hit handler stops it and disables the collider, so it explodes once per launch.
 */
using UnityEngine;

public class RocketSmasherScript : MonoBehaviour
{

    [SerializeField] private GameObject bang;
    [SerializeField] private GameObject anim;
    [SerializeField] private AudioSource audioRocket;
    [SerializeField] private bool isMove;
    [SerializeField] private AudioSource boomSound;
    [SerializeField] private BoxCollider2D boxCollider2D;
    GamePadVibrateScript GPV;

    void Start()
    {
        GPV = GameObject.Find("GamePadVibrate").GetComponent<GamePadVibrateScript>();
    }

    void Update()
    {
        if (isMove == true)
        {
            // Moves 16 units per second on both axes, scaled by frame time.
            transform.position = new Vector3(transform.position.x - 16f * Time.deltaTime, transform.position.y - 16f * Time.deltaTime, transform.position.z);
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        GameObject.Find("Main Camera").GetComponent<CameraShakeCheck>().shakeTime = 0.2f;
        bang.gameObject.SetActive(true);
        anim.SetActive(false);
        boomSound.Play();
        isMove = false;
        boxCollider2D.enabled = false;
        GPV.Vibrate(0.1f);
        // This only hides the bang after 0.5 s; the rocket object stays in place for the next
        // SetRocket.
        Invoke(nameof(DestroyNow), 0.5f);
    }
    void DestroyNow()
    {
        bang.gameObject.SetActive(false);
    }
    public void SetRocket(Vector3 pos){
        isMove = true;
        anim.SetActive(true);
        transform.position = pos;
        audioRocket.Play();
        boxCollider2D.enabled = true;
    }
}
