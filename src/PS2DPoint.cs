/*
 * Holds one serializable editable path point: its position, two handle positions, selection
 * indices and a point type; the constructor starts both handles on the point itself.
 */
using UnityEngine;

[System.Serializable]
public class PS2DPoint
{
    public PS2DPoint(Vector2 position, string name = "")
    {
        oldPosition = position;
        nextPosition = position;
        this.name = name;
        this.position = position;
    }

    public void Move(Vector2 diff, bool moveHandles)
    {
        position += diff;

        // Without moveHandles only position shifts, so the point's offset to oldPosition and
        // nextPosition changes.
        if (moveHandles)
        {
            nextPosition += diff;
            oldPosition += diff;
        }
    }

    public Vector2 position = Vector2.zero;
    public float idleTime = 0;
    public string name;
    public bool mirror = true;
    public Vector2 awayHandle = Vector2.zero;
    public Vector2 oldPosition = Vector2.zero;
    public Vector2 nextPosition = Vector2.zero;
    public bool bSelected;
    public int bSelectedSubIndex;
    public int oldSelectedSubIndex;
    public int selectedIndex;
    public PS2DPointType pointType;
}
