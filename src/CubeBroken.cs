using UnityEngine;

/// <summary>
/// On Nell's head-bump sensor "CubeBroken": holds her Rigidbody2D, so a broken block can stop
/// her rise.
/// </summary>
public class CubeBroken : MonoBehaviour
{
    public new Rigidbody2D rigidbody2D;
}
