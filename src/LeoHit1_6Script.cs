/*
 * When a collider named NellAttackZone enters, calls the stage system's Action2 and removes this
 * object. The name of every entering collider is printed.
 */
using UnityEngine;

public class LeoHit1_6Script : MonoBehaviour
{
    [SerializeField]
    private StageSystemScript1_6 stageSystemScript1_6;

    private void Start()
    {
    }

    private void Update()
    {
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "NellAttackZone")
        {
            stageSystemScript1_6.Action2();
            Destroy(gameObject);
        }
        // This still runs after the Destroy call, because Destroy takes effect at the end of the
        // frame.
        print(collision.name);
    }
}
