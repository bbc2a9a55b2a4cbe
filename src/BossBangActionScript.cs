using UnityEngine;

/// <summary>
/// State of the Bang boss on the object named "Bang". actionNumber is the fight phase (1 after
/// the "1-Boss-1" talk, the UAV shield below 5, rocket stun in 6). A rocket stun opens
/// bangHurtArea and sets attackTime; the weak state ends when that time runs out.
/// </summary>
public class BossBangActionScript : MonoBehaviour
{
    public int actionNumber;
    public bool isWeak;
    public bool isFireWeapon;
    public bool isGetWeapon;
    public bool isKeepWeapon;
    public int JumpCount;
    public float attackTime;
    public BoxCollider2D bangHurtArea;

    void Update()
    {
        if (isWeak)
        {
            attackTime -= Time.deltaTime;
            if (attackTime <= 0)
            {
                isWeak = false;
                bangHurtArea.enabled = false;
            }
        }
    }
}
