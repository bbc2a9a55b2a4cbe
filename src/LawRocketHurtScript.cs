/*
 * When a collider named exactly RocketBang or RocketSmasher(Clone) enters this trigger, plays the
 * businessman's hurt animation and sets his isHitFly flag. Matching is by name only.
 */
using UnityEngine;

public class LawRocketHurtScript : MonoBehaviour
{
    [SerializeField]
    private Animator anim;
    [SerializeField]
    private BusinessmanLawScript businessman;

    private void Start()
    {
    }

    private void Update()
    {
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "RocketBang" || collision.name == "RocketSmasher(Clone)")
        {
            anim.Play("businessmanHurt");
            businessman.isHitFly = true;
        }
    }
}
