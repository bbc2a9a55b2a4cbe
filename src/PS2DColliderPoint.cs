/*
 * Holds one serializable collider vertex: its original, current and opposite positions, a distance
 * value and a direction.
 */
using UnityEngine;

[System.Serializable]
public class PS2DColliderPoint
{
    public Vector2 originalPosition = Vector2.zero;
    public Vector2 currentPosition = Vector2.zero;
    public Vector2 oppositePosition = Vector2.zero;
    public float distToChild = 0;
    public PS2DDirection direction;

    public PS2DColliderPoint(Vector2 position)
    {
        originalPosition = position;
    }
}
