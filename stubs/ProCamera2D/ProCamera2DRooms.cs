// Stand-in for ProCamera2D's rooms extension (small working replacement, not the vendor's code).
using System.Collections.Generic;
using UnityEngine;

namespace Com.LuisPedroFonseca.ProCamera2D
{
    /// <summary>Dimensions: x, y is the room's centre; width and height its size.</summary>
    [System.Serializable]
    public class Room
    {
        public Rect Dimensions;
        public float RoomSpeed = 1f;
    }

    /// <summary>
    /// The ProCamera2D on the same object keeps its view inside the first room that contains its
    /// targets' centre (a room smaller than the view centres it); outside every room it is free.
    /// </summary>
    public class ProCamera2DRooms : MonoBehaviour
    {
        public List<Room> Rooms = new List<Room>();

        internal Vector2 Limit(Vector2 point, float halfWidth, float halfHeight)
        {
            foreach (Room room in Rooms)
            {
                Rect r = room.Dimensions;
                if (Mathf.Abs(point.x - r.x) <= r.width / 2f && Mathf.Abs(point.y - r.y) <= r.height / 2f)
                    return new Vector2(Keep(point.x, r.x, r.width / 2f - halfWidth), Keep(point.y, r.y, r.height / 2f - halfHeight));
            }
            return point;
        }

        static float Keep(float value, float centre, float reach)
        {
            return reach <= 0f ? centre : Mathf.Clamp(value, centre - reach, centre + reach);
        }
    }
}
