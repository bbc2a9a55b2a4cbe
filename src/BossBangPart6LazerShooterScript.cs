/*
 * Shoot runs one laser pass. It tweens to the player's x at height -42 in 0.5 s, turns the fire
 * flag on at 1 s and off at 1.5 s, then after a 2 s delay tweens back to a home point.
 */
using UnityEngine;
using DG.Tweening;

public class BossBangPart6LazerShooterScript : MonoBehaviour
{
    [SerializeField] private GameObject player;
    [SerializeField] private LazerShooterFireScript lazerShooterFireScript;
    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.Find("Nell");
    }

    public void Shoot()
    {
        transform.DOMove(new Vector3(player.transform.position.x, -42, 0), 0.5f);
        Invoke("LazerFire", 1f);
        Invoke("LazerClose", 1.5f);
        // A positive x scale picks the home point at x 89.66, and a negative one picks x 125.6.
        if(transform.localScale.x > 0)
        {
            transform.DOMove(new Vector3(89.66f, -36.7f, 0), 0.5f).SetDelay(2);
        }
        else
        {
            transform.DOMove(new Vector3(125.6f, -36.7f, 0), 0.5f).SetDelay(2);
        }
    }
    void LazerFire()
    {
        lazerShooterFireScript.isFire = true;
    }
    void LazerClose()
    {
        lazerShooterFireScript.isFire = false;
    }
    void Update()
    {
    }
}
