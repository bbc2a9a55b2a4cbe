/*
 * isAttackArea is true while a collider named PlayerHurtZone is inside this trigger.
 * LeoTerminatorScript reads it to wake up and to allow attacks.
 */
using UnityEngine;

public class LeoTerminatorAttackAreaCheckScript : MonoBehaviour
{
    public bool isAttackArea;

    private void Update()
    {
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "PlayerHurtZone")
        {
            isAttackArea = true;
        }
    }

    /// <summary>
    /// Any exit by that name clears the flag. With two such colliders inside, the first exit clears
    /// it.
    /// </summary>
    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.name == "PlayerHurtZone")
        {
            isAttackArea = false;
        }
    }
}
