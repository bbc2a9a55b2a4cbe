/*
 * Reports whether the player's hurt zone overlaps this 2D trigger: isActive becomes true when a
 * collider named PlayerHurtZone enters and false when it leaves, matching on the object name only.
 */
using UnityEngine;

public class TerminatorAttackAreaScript : MonoBehaviour
{
    public bool isActive;



    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.name == "PlayerHurtZone")
        {
            isActive = true;
            
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.name == "PlayerHurtZone")
        {
            isActive = false;
            
        }
    }
}
