using UnityEngine;

/// <summary>
/// Life and hit state of a hurt zone; its owner reads it and plays its own hurt and death. The
/// player's zone ("PlayerHurtZone") is hit by a "DeadArea"; any other zone ("MouseHurtArea" and
/// the like) is hit by Nell's attacks: "NellAttackZone", the pan and the laser. A hit sets isHurt
/// (the owner clears it), takes one hp, and ends isLife when no hp is left.
/// </summary>
public class IsLifeCheck : MonoBehaviour
{
    public bool isLife = true;
    public int hp;
    public bool isHurt;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        bool isHit;
        if (name == "PlayerHurtZone")
        {
            isHit = collision.name == "DeadArea";
        }
        else
        {
            isHit = collision.name == "NellAttackZone" || collision.GetComponent<panAttackScript>() != null
                || collision.GetComponent<LittleLaserScript>() != null;
        }
        // A zone already down (isLife false) takes no more hits until its owner revives it.
        if (isHit && isLife)
        {
            isHurt = true;
            if (hp > 0)
            {
                hp -= 1;
            }
            else
            {
                isLife = false;
            }
        }
    }
}
