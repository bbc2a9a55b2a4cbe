/*
 * Lands a parachuting cloud. When it falls to y -0.38, it is pinned there and frozen, swaps its
 * parts, and fires the boom sound, gamepad vibration and all fireballs. This happens once, guarded
 * by isReachingTheGround.
 */
using UnityEngine;
using DG.Tweening;

public class CloudParachute1_2Script : MonoBehaviour
{
    /// <summary>
    /// This array shadows the inherited gameObject property, so gameObject[i] below indexes the
    /// array; it needs at least eight entries.
    /// </summary>
    [SerializeField]
    GameObject[] gameObject;
    Rigidbody2D rb;
    bool isReachingTheGround;
    [SerializeField]
    GameObject[] fireball;
    [SerializeField]
    GameObject boomSoundEffect;
    GamePadVibrateScript gamePadVibrateScript;
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        gamePadVibrateScript = GameObject.Find("GamePadVibrate").GetComponent<GamePadVibrateScript>();
    }
    void Update()
    {
        if (this.transform.position.y <= -0.38f && !isReachingTheGround)
        {
            // Snapping to -0.38 removes any overshoot from the frame's fall.
            this.transform.position = new Vector3(this.transform.position.x, -0.38f, this.transform.position.z);
            rb.constraints = RigidbodyConstraints2D.FreezeAll;
            gameObject[0].GetComponent<SpriteRenderer>().enabled = false;
            gameObject[1].active = false;
            gameObject[4].active = false;
            gameObject[2].active = true;
            gameObject[6].active = true;
            gameObject[5].transform.position = this.transform.position;
            isReachingTheGround = true;
            boomSoundEffect.active = true;
            Invoke("BoomDeadAreaDisable",0.3f);
            gamePadVibrateScript.Vibrate(3);
            for (int i = 0; i < fireball.Length; i++)
            {
                fireball[i].active = true;
            }
        }
    }
    void BoomDeadAreaDisable()
    {
        // Runs 0.3 seconds after landing and swaps element 3 for element 7, which DOTween then
        // moves to local y -0.5 over 0.2 seconds.
        gameObject[3].active = false;
        gameObject[7].active = true;
        gameObject[7].transform.DOLocalMoveY(-0.5f, 0.2f);
    }
}
