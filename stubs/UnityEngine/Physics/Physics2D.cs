// Stand-in for Unity's Physics2D, RaycastHit2D and Collision2D (plain engine stand-in, not Unity's code).
using System.Collections.Generic;

namespace UnityEngine
{
    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
        public Vector2 point { get; internal set; }
        public Vector2 normal { get; internal set; }
        public float distance { get; internal set; }
        public Rigidbody2D rigidbody { get { return collider != null ? collider.attachedRigidbody : null; } }
        public Transform transform
        {
            get
            {
                Rigidbody2D body = rigidbody;
                return body != null ? body.transform : collider != null ? collider.transform : null;
            }
        }

        public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
    }

    // What OnCollisionEnter2D/Stay2D/Exit2D receive: collider is the other side, otherCollider this side.
    public class Collision2D
    {
        public Collider2D collider { get; internal set; }
        public Collider2D otherCollider { get; internal set; }
        public Rigidbody2D rigidbody { get { return collider.attachedRigidbody; } }
        public GameObject gameObject { get { Rigidbody2D body = rigidbody; return body != null ? body.gameObject : collider.gameObject; } }
        public Transform transform { get { return gameObject.transform; } }
    }

    public static class Physics2D
    {
        public const int DefaultRaycastLayers = ~(1 << 2);
        public static Vector2 gravity = new Vector2(0f, -9.81f);
        public static bool queriesHitTriggers = true;
        public static bool queriesStartInColliders = true;

        // Colliders closer than this touch (Unity's default contact offset).
        const float ContactOffset = 0.01f;
        // A step moves a body at most this far between two push-outs, so fast bodies do not pass through tiles.
        const float MaxMove = 0.25f;

        internal static readonly List<Rigidbody2D> bodies = new List<Rigidbody2D>();
        internal static readonly List<Collider2D> colliders = new List<Collider2D>();
        static Dictionary<(int, int, bool), Collider2D[]> contacts = new Dictionary<(int, int, bool), Collider2D[]>();
        static readonly List<Box2D> scratch = new List<Box2D>();

        static Physics2D() { Engine.Resetting += Reset; }

        static void Reset()
        {
            bodies.Clear();
            colliders.Clear();
            contacts.Clear();
            gravity = new Vector2(0f, -9.81f);
            queriesHitTriggers = true;
            queriesStartInColliders = true;
            Physics.gravity = new Vector3(0f, -9.81f, 0f);
        }

        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            List<RaycastHit2D> hits = Sweep(origin, Vector2.zero, direction, distance, layerMask, null);
            return hits.Count > 0 ? hits[0] : default(RaycastHit2D);
        }

        // A collider is in the simulation while enabled on an active object, and its body (if any) is simulated.
        static bool Live(Collider2D c)
        {
            if (!c.enabled || !c.gameObject.activeInHierarchy) return false;
            Rigidbody2D body = c.attachedRigidbody;
            return body == null || body.simulated;
        }

        static bool Dynamic(Rigidbody2D body) { return body != null && body.bodyType == RigidbodyType2D.Dynamic; }

        // Hits of a box with half size half moved from origin along direction, nearest first, one per collider.
        internal static List<RaycastHit2D> Sweep(Vector2 origin, Vector2 half, Vector2 direction, float distance, int layerMask, Collider2D self)
        {
            var hits = new List<RaycastHit2D>();
            Vector2 d = direction.normalized;
            float reach = Mathf.Min(distance, 1000f);
            Vector2 end = origin + d * reach;
            Rigidbody2D own = self != null ? self.attachedRigidbody : null;
            var boxes = new List<Box2D>();
            foreach (Collider2D c in colliders.ToArray())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0 || (c.isTrigger && !queriesHitTriggers) || c == self || !Live(c)) continue;
                if (own != null && c.attachedRigidbody == own) continue;
                boxes.Clear();
                c.AddBoxes(Vector2.Min(origin, end) - half, Vector2.Max(origin, end) + half, boxes);
                bool found = false;
                var best = new RaycastHit2D { distance = float.MaxValue };
                foreach (Box2D b in boxes)
                {
                    if (!RayBox(origin, d, reach, b.min - half, b.max + half, out float t, out Vector2 n)) continue;
                    if (n == Vector2.zero)
                    {
                        if (!queriesStartInColliders) continue;
                        n = -d;
                    }
                    if (t >= best.distance) continue;
                    found = true;
                    best = new RaycastHit2D { collider = c, point = origin + d * t, normal = n, distance = t };
                }
                if (found) hits.Add(best);
            }
            hits.Sort((x, y) => x.distance.CompareTo(y.distance));
            return hits;
        }

        // Slab test; n stays zero when the ray starts inside the box.
        static bool RayBox(Vector2 o, Vector2 d, float reach, Vector2 min, Vector2 max, out float t, out Vector2 n)
        {
            float near = 0f, far = reach;
            n = Vector2.zero;
            t = 0f;
            for (int axis = 0; axis < 2; axis++)
            {
                float oa = axis == 0 ? o.x : o.y, da = axis == 0 ? d.x : d.y;
                float lo = axis == 0 ? min.x : min.y, hi = axis == 0 ? max.x : max.y;
                if (Mathf.Abs(da) < 1e-8f)
                {
                    if (oa < lo || oa > hi) return false;
                    continue;
                }
                float t1 = (lo - oa) / da, t2 = (hi - oa) / da;
                if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
                if (t1 > near)
                {
                    near = t1;
                    n = axis == 0 ? new Vector2(-Mathf.Sign(da), 0f) : new Vector2(0f, -Mathf.Sign(da));
                }
                far = Mathf.Min(far, t2);
                if (near > far) return false;
            }
            t = near;
            return true;
        }

        // One fixed step: move the bodies (kinematic ones first), push dynamic ones out of solid colliders
        // without a dynamic body, then send the Enter/Stay/Exit messages of the pairs that touch.
        internal static void InternalStep(float dt)
        {
            var live = new List<Collider2D>();
            var owners = new List<Rigidbody2D>();
            foreach (Collider2D c in colliders.ToArray())
            {
                if (!Live(c)) continue;
                Rigidbody2D body = c.attachedRigidbody;
                live.Add(c);
                owners.Add(body != null && body.bodyType != RigidbodyType2D.Static ? body : null);
            }
            Rigidbody2D[] moving = bodies.FindAll(b => b.simulated && b.gameObject.activeInHierarchy).ToArray();
            foreach (Rigidbody2D body in moving)
                if (body.bodyType == RigidbodyType2D.Kinematic) Move(body, dt, null, null, null);
            var solids = new List<Collider2D>();
            var solidBoxes = new List<Box2D>();
            var own = new Dictionary<Rigidbody2D, List<Collider2D>>(ReferenceEqualityComparer.Instance);
            for (int i = 0; i < live.Count; i++)
            {
                if (live[i].isTrigger) continue;
                // Only colliders without a dynamic body become solids, so two dynamic bodies pass
                // through each other here and still get collision messages. Unity's solver keeps
                // dynamic bodies apart, pushing them by their masses.
                if (!Dynamic(owners[i]))
                {
                    solids.Add(live[i]);
                    solidBoxes.Add(live[i] is Tilemaps.TilemapCollider2D ? default(Box2D) : live[i].WorldBox());
                }
                else if (!(live[i] is Tilemaps.TilemapCollider2D))
                {
                    if (!own.TryGetValue(owners[i], out List<Collider2D> list)) own[owners[i]] = list = new List<Collider2D>();
                    list.Add(live[i]);
                }
            }
            foreach (Rigidbody2D body in moving)
                if (body.bodyType == RigidbodyType2D.Dynamic) Move(body, dt, own.TryGetValue(body, out List<Collider2D> list) ? list : null, solids, solidBoxes);
            foreach (Rigidbody2D body in bodies) body.force = Vector2.zero;
            Contacts(live, owners);
        }

        static void Move(Rigidbody2D body, float dt, List<Collider2D> own, List<Collider2D> solids, List<Box2D> solidBoxes)
        {
            bool dynamic = body.bodyType == RigidbodyType2D.Dynamic;
            HingeJoint2D joint = body.GetComponent<HingeJoint2D>();
            if (dynamic && joint != null && joint.enabled)
            {
                joint.Pin(body);
                return;
            }
            Vector2 v = body.velocity;
            // No drag slows the velocity here, while Unity also damps a dynamic body by its linear
            // drag when that is set.
            if (dynamic) v += (gravity * body.gravityScale + body.force / body.mass) * dt;
            if (body.Frozen(RigidbodyConstraints2D.FreezePositionX)) v.x = 0f;
            if (body.Frozen(RigidbodyConstraints2D.FreezePositionY)) v.y = 0f;
            body.velocity = v;
            int steps = Mathf.Clamp(Mathf.CeilToInt(Mathf.Max(Mathf.Abs(v.x), Mathf.Abs(v.y)) * dt / MaxMove), 1, 20);
            for (int i = 0; i < steps; i++)
            {
                Vector2 delta = body.velocity * (dt / steps);
                // Only the position changes: a body here never turns. In Unity, a dynamic body can
                // rotate under contacts unless its rotation is frozen.
                body.transform.position += new Vector3(delta.x, delta.y, 0f);
                if (own != null)
                {
                    Solve(body, own, solids, solidBoxes);
                    Solve(body, own, solids, solidBoxes);
                }
            }
        }

        // Pushes the body out of each overlapping solid box along its shortest way out, if that face is
        // free (through a closed face the neighbouring tile pushes it); the body loses its velocity into that box.
        static void Solve(Rigidbody2D body, List<Collider2D> own, List<Collider2D> solids, List<Box2D> solidBoxes)
        {
            bool fx = body.Frozen(RigidbodyConstraints2D.FreezePositionX), fy = body.Frozen(RigidbodyConstraints2D.FreezePositionY);
            foreach (Collider2D c in own)
            {
                Box2D a = c.WorldBox();
                for (int k = 0; k < solids.Count; k++)
                {
                    scratch.Clear();
                    if (solids[k] is Tilemaps.TilemapCollider2D) solids[k].AddBoxes(a.min, a.max, scratch);
                    else if (a.Overlaps(solidBoxes[k], 0f)) scratch.Add(solidBoxes[k]);
                    foreach (Box2D b in scratch)
                    {
                        float l = a.max.x - b.min.x, r = b.max.x - a.min.x, dn = a.max.y - b.min.y, up = b.max.y - a.min.y;
                        if (l <= 0f || r <= 0f || dn <= 0f || up <= 0f) continue;
                        float best = float.MaxValue;
                        Vector2 push = Vector2.zero;
                        if (!fx && (b.closed & 1) == 0 && l < best) { best = l; push = new Vector2(-l, 0f); }
                        if (!fx && (b.closed & 2) == 0 && r < best) { best = r; push = new Vector2(r, 0f); }
                        if (!fy && (b.closed & 4) == 0 && dn < best) { best = dn; push = new Vector2(0f, -dn); }
                        if (!fy && (b.closed & 8) == 0 && up < best) { best = up; push = new Vector2(0f, up); }
                        float least = Mathf.Min(fx ? float.MaxValue : Mathf.Min(l, r), fy ? float.MaxValue : Mathf.Min(dn, up));
                        if (best == float.MaxValue || best > least) continue;
                        body.transform.position += new Vector3(push.x, push.y, 0f);
                        a.min += push;
                        a.max += push;
                        // A push only removes the velocity heading into the box, with no friction
                        // or bounce. Unity applies friction and bounciness to each contact.
                        Vector2 v = body.velocity;
                        if (push.x * v.x < 0f) v.x = 0f;
                        if (push.y * v.y < 0f) v.y = 0f;
                        body.velocity = v;
                    }
                }
            }
        }

        static bool Touching(Collider2D a, Box2D boxA, Collider2D b, Box2D boxB)
        {
            bool ta = a is Tilemaps.TilemapCollider2D, tb = b is Tilemaps.TilemapCollider2D;
            if (!ta && !tb) return boxA.Overlaps(boxB, ContactOffset);
            if (ta && tb) return false;
            Collider2D map = ta ? a : b;
            Box2D box = ta ? boxB : boxA;
            Vector2 m = new Vector2(ContactOffset, ContactOffset);
            scratch.Clear();
            map.AddBoxes(box.min - m, box.max + m, scratch);
            foreach (Box2D o in scratch) if (box.Overlaps(o, ContactOffset)) return true;
            return false;
        }

        // Pairs with a body (a trigger pair) or a dynamic body (a collision pair) that touch; colliders
        // of one body never pair. New pairs get Enter, kept ones Stay, lost ones Exit (also when a side
        // was disabled, deactivated or destroyed).
        static void Contacts(List<Collider2D> live, List<Rigidbody2D> owners)
        {
            var now = new Dictionary<(int, int, bool), Collider2D[]>();
            var boxes = live.ConvertAll(c => c is Tilemaps.TilemapCollider2D ? default(Box2D) : c.WorldBox());
            for (int i = 0; i < live.Count; i++)
            {
                Rigidbody2D ra = owners[i];
                if (ra == null) continue;
                for (int j = 0; j < live.Count; j++)
                {
                    Rigidbody2D rb = owners[j];
                    if (ReferenceEquals(ra, rb) || (rb != null && j < i)) continue;
                    Collider2D a = live[i], b = live[j];
                    bool trigger = a.isTrigger || b.isTrigger;
                    if (!trigger && !Dynamic(ra) && !Dynamic(rb)) continue;
                    if (!Touching(a, boxes[i], b, boxes[j])) continue;
                    int ia = a.GetInstanceID(), ib = b.GetInstanceID();
                    now[ia < ib ? (ia, ib, trigger) : (ib, ia, trigger)] = new[] { a, b };
                }
            }
            var before = contacts;
            contacts = now;
            foreach (var pair in before)
                if (!now.ContainsKey(pair.Key)) Send(pair.Value, pair.Key.Item3, "Exit2D");
            foreach (var pair in now)
                Send(pair.Value, pair.Key.Item3, before.ContainsKey(pair.Key) ? "Stay2D" : "Enter2D");
        }

        static void Send(Collider2D[] pair, bool trigger, string phase)
        {
            string method = (trigger ? "OnTrigger" : "OnCollision") + phase;
            Deliver(pair[0], pair[1], method, trigger);
            Deliver(pair[1], pair[0], method, trigger);
        }

        // To the collider's object and, when elsewhere, its body's object.
        static void Deliver(Collider2D self, Collider2D other, string method, bool trigger)
        {
            if (!self || !self.gameObject || !self.gameObject.activeInHierarchy) return;
            object arg = trigger ? (object)other : new Collision2D { collider = other, otherCollider = self };
            GameObject go = self.gameObject;
            Rigidbody2D body = self.attachedRigidbody;
            Engine.SendMessage(go, method, arg);
            if (body != null && body.gameObject != go && body.gameObject.activeInHierarchy) Engine.SendMessage(body.gameObject, method, arg);
        }
    }
}
