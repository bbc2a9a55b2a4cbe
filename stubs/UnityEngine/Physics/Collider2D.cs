// Stand-in for Unity's Collider2D, BoxCollider2D, CircleCollider2D, PolygonCollider2D and TilemapCollider2D (plain engine stand-in, not Unity's code).
using System.Collections.Generic;

namespace UnityEngine
{
    // An axis-aligned box in world space; closed marks faces shared with a neighbouring tile
    // (1 left, 2 right, 4 down, 8 up), which nothing is pushed out through.
    internal struct Box2D
    {
        internal Vector2 min, max;
        internal int closed;

        internal Box2D(Vector2 min, Vector2 max) { this.min = min; this.max = max; closed = 0; }

        internal bool Overlaps(Box2D o, float margin)
        {
            return min.x < o.max.x + margin && o.min.x < max.x + margin && min.y < o.max.y + margin && o.min.y < max.y + margin;
        }
    }

    // Every shape is one box in world space: its centre is the transform's point at offset, its size
    // is scaled by lossyScale; rotation is ignored.
    public abstract class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;

        public Rigidbody2D attachedRigidbody { get { return GetComponentInParent<Rigidbody2D>(); } }

        public Bounds bounds
        {
            get
            {
                Box2D b = WorldBox();
                return new Bounds((Vector3)((b.min + b.max) * 0.5f), (Vector3)(b.max - b.min));
            }
        }

        internal virtual Vector2 LocalCenter { get { return offset; } }
        internal abstract Vector2 LocalSize { get; }

        internal Box2D WorldBox()
        {
            Vector2 c = transform.TransformPoint(LocalCenter);
            Vector3 s = transform.lossyScale;
            Vector2 h = new Vector2(Mathf.Abs(LocalSize.x * s.x), Mathf.Abs(LocalSize.y * s.y)) * 0.5f;
            return new Box2D(c - h, c + h);
        }

        // Adds the boxes of this collider that may touch the area from min to max.
        internal virtual void AddBoxes(Vector2 min, Vector2 max, List<Box2D> into) { into.Add(WorldBox()); }

        // Sweeps this collider's box along direction; colliders of its own body are skipped.
        public int Cast(Vector2 direction, RaycastHit2D[] results, float distance = Mathf.Infinity)
        {
            Box2D b = WorldBox();
            List<RaycastHit2D> hits = Physics2D.Sweep((b.min + b.max) * 0.5f, (b.max - b.min) * 0.5f, direction, distance, ~0, this);
            int n = Mathf.Min(hits.Count, results.Length);
            for (int i = 0; i < n; i++) results[i] = hits[i];
            return n;
        }

        internal override void EngineAttached() { Physics2D.colliders.Add(this); }
        internal override void EngineDetached() { Physics2D.colliders.Remove(this); }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;
        internal override Vector2 LocalSize { get { return size; } }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
        internal override Vector2 LocalSize { get { return new Vector2(radius * 2f, radius * 2f); } }
    }

    // The box around its points.
    public class PolygonCollider2D : Collider2D
    {
        public Vector2[] points = { new Vector2(-0.5f, -0.5f), new Vector2(0.5f, -0.5f), new Vector2(0.5f, 0.5f), new Vector2(-0.5f, 0.5f) };

        Vector2 Min { get { Vector2 m = points[0]; foreach (Vector2 p in points) m = Vector2.Min(m, p); return m; } }
        Vector2 Max { get { Vector2 m = points[0]; foreach (Vector2 p in points) m = Vector2.Max(m, p); return m; } }
        internal override Vector2 LocalCenter { get { return offset + (Min + Max) * 0.5f; } }
        internal override Vector2 LocalSize { get { return Max - Min; } }
    }
}

namespace UnityEngine.Tilemaps
{
    // One box per tile of the Tilemap on the same object.
    public class TilemapCollider2D : Collider2D
    {
        internal override Vector2 LocalSize { get { return Vector2.zero; } }

        internal override void AddBoxes(Vector2 min, Vector2 max, List<Box2D> into)
        {
            Tilemap map = GetComponent<Tilemap>();
            if (map == null) return;
            Vector3 s = Vector3.Scale(map.cellSize, transform.lossyScale);
            Vector2 h = new Vector2(Mathf.Abs(s.x), Mathf.Abs(s.y)) * 0.5f;
            Vector3Int a = map.WorldToCell(min), b = map.WorldToCell(max);
            for (int x = Mathf.Min(a.x, b.x) - 1; x <= Mathf.Max(a.x, b.x) + 1; x++)
            {
                for (int y = Mathf.Min(a.y, b.y) - 1; y <= Mathf.Max(a.y, b.y) + 1; y++)
                {
                    var cell = new Vector3Int(x, y, 0);
                    if (!map.HasTile(cell)) continue;
                    Vector2 c = map.GetCellCenterWorld(cell);
                    var box = new Box2D(c - h, c + h);
                    if (map.HasTile(new Vector3Int(x - 1, y, 0))) box.closed |= 1;
                    if (map.HasTile(new Vector3Int(x + 1, y, 0))) box.closed |= 2;
                    if (map.HasTile(new Vector3Int(x, y - 1, 0))) box.closed |= 4;
                    if (map.HasTile(new Vector3Int(x, y + 1, 0))) box.closed |= 8;
                    into.Add(box);
                }
            }
        }
    }
}
