/*
 * Extension helpers for rotating 2D vectors and measuring angles between them in degrees.
 */
using UnityEngine;

public static class VectorExtensions
{
    public static Vector2 Rotate(this Vector2 vector, float degrees)
    {
        float angle = degrees * Mathf.Deg2Rad;
        float sin = Mathf.Sin(angle);
        float cos = Mathf.Cos(angle);

        return new Vector2(
            cos * vector.x - sin * vector.y,
            sin * vector.x + cos * vector.y
        );
    }

    public static float GetAngle(this Vector2 vector)
    {
        return Vector2.Angle(Vector2.right, vector);
    }

    public static float SignedAngle(Vector2 from, Vector2 to)
    {
        // The cross product's z sets the sign: from (1,0) to (0,1) gives +90, to (0,-1) gives -90.
        return Vector2.Angle(from, to) * Mathf.Sign(from.x * to.y - from.y * to.x);
    }
}
