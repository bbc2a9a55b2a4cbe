/*
 * Two geometry helpers. PolygonCollider2DPlus drives four PolygonInfo probes, each a line of fixed
 * direction: ResetValues clears them, repeated GetIntersections calls let each probe keep its
 * nearest hit, and GetShortest takes the one or two nearest probes and, for two, where their lines
 * cross. Assemble triangulates a polygon by ear clipping on x and y and returns vertex indices in
 * threes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PolygonCollider2DPlus
{
    public Vector2 intersection;
    public int shortestIndex1;
    public int shortestIndex2;
    /// <summary>
    /// Positions in polygons of the two nearest probes; shortestIndex1 and shortestIndex2 instead
    /// hold the pathIndex those probes recorded, or -1.
    /// </summary>
    int shortest1Index;
    int shortest2Index;
    float bestShortestDist = 1;
    List<PolygonInfo> polygons = new List<PolygonInfo>(4);

    public PolygonCollider2DPlus()
    {
        // No two of these directions are parallel, so IntersectionWith on distinct probes never
        // throws the parallel-lines exception.
        polygons.Add(new PolygonInfo(Vector2.right));
        polygons.Add(new PolygonInfo(Vector2.up));
        polygons.Add(new PolygonInfo(Vector2.right + Vector2.up));
        polygons.Add(new PolygonInfo(Vector2.left + Vector2.up));
        shortestIndex1 = -1;
        shortestIndex2 = -1;
    }

    public void ResetValues(float maxColliderDistance)
    {
        for (int i = 0; i < polygons.Count; i++)
        {
            polygons[i].ResetValues(bestShortestDist, maxColliderDistance);
        }
    }

    public void GetIntersections(int pathIndex, Vector2 v1, Vector2 v2)
    {
        for (int i = 0; i < polygons.Count; i++)
        {
            polygons[i].GetIntersections(pathIndex, v1, v2);
        }
    }

    public int GetShortest()
    {
        shortest1Index = -1;
        shortest2Index = -1;

        // -5 means nothing chosen yet: distances are never negative, so the first probe with a hit
        // passes shortest < -1 and later ones must beat it.
        float shortest = -5;
        for (int i = 0; i < polygons.Count; i++)
        {
            if (polygons[i].pathIndex != -1)
            {
                if (shortest < -1 || polygons[i].dist < shortest)
                {
                    shortest1Index = i;
                    shortest = polygons[i].dist;
                }
            }
        }

        if (shortest1Index != -1)
        {
            shortest = -5;
            for (int i = 0; i < polygons.Count; i++)
            {
                if (i != shortest1Index && polygons[i].pathIndex != -1)
                {
                    if (shortest < -1 || polygons[i].dist < shortest)
                    {
                        shortest2Index = i;
                        shortest = polygons[i].dist;
                    }
                }
            }
        }

        // The return value counts probes used: 2 gives the crossing of both lines, 1 the lone
        // probe's projected point, 0 leaves intersection unchanged.
        if (shortest2Index > -1)
        {
            intersection = polygons[shortest1Index].IntersectionWith(polygons[shortest2Index]);
            shortestIndex1 = polygons[shortest1Index].pathIndex;
            shortestIndex2 = polygons[shortest2Index].pathIndex;
            return 2;
        }

        if (shortest1Index > -1)
        {
            intersection = polygons[shortest1Index].closestIntersection;
            shortestIndex1 = polygons[shortest1Index].pathIndex;
            shortestIndex2 = -1;
            return 1;
        }

        shortestIndex1 = -1;
        shortestIndex2 = -1;
        return 0;
    }
}

public class PolygonInfo
{
    public int pathIndex;
    public float dist = 0;
    public float maxDistance = 0;
    public Vector2 closestIntersection = Vector2.zero;
    Vector2 direction;

    public PolygonInfo(Vector2 dir)
    {
        direction = dir;
    }

    public void ResetValues(float maxPathDist, float maxColliderDistance)
    {
        // -1 marks a probe with no hit this round.
        pathIndex = -1;
        maxDistance = maxColliderDistance;
        dist = maxPathDist;
    }

    public void GetIntersections(int pathIndex, Vector2 v1, Vector2 v2)
    {
        // Projects v1 onto the line through v2 along direction, so dist is v1's perpendicular
        // distance from that line.
        Vector2 intersection = GetClosestPointOnFiniteLine(v2, v2 + (Vector2)direction, v1);
        float dist = Vector2.Distance(v1, intersection);
        // The bar tightens with each hit: with maxColliderDistance 0.5 and start dist 1, a first
        // hit at 0.3 passes, then the next must be under 0.15.
        if (dist < maxDistance * this.dist && dist < this.dist)
        {
            this.pathIndex = pathIndex;
                //keep track of the index on the path's list of points
            this.dist = dist;
            closestIntersection = intersection;
        }
    }

    //finds the closest point on the line that is orthagonal to point
    Vector2 GetClosestPointOnFiniteLine(Vector2 line_start, Vector2 line_end, Vector2 point)
    {
        float a = Vector2.Distance(line_start, point);
        float b = Vector2.Distance(line_end, point);
        float lineDist = Vector2.Distance(line_start, line_end);
        // Law of cosines gives the angle at line_start; a zero-length side makes this 0/0, and
        // rounding can push the cosine past ±1, both giving NaN.
        float angle = Mathf.Acos((Mathf.Pow(a, 2) + Mathf.Pow(lineDist, 2) - Mathf.Pow(b, 2)) / (2 * a * lineDist));
        if (float.IsNaN(angle)) return point;
        // a times the cosine is the signed distance along the line, negative behind line_start, so
        // the result can lie outside the segment.
        float dist = Mathf.Cos(angle) * a;
        return line_start + ((line_end - line_start).normalized * dist);
    }

    //finds intersection between two lines
    public Vector2 IntersectionWith(PolygonInfo other)
    {
        return Intersection(
            closestIntersection,
            closestIntersection + direction,
            other.closestIntersection,
            other.closestIntersection + other.direction);
    }

    Vector2 Intersection(Vector2 s1, Vector2 e1, Vector2 s2, Vector2 e2)
    {
        //formulas for intersecting lines can be found here
        //http://en.wikipedia.org/wiki/Line-line_intersection
        float A1 = e1.y - s1.y;
        float B1 = s1.x - e1.x;
        float C1 = A1 * s1.x + B1 * s1.y;

        float A2 = e2.y - s2.y;
        float B2 = s2.x - e2.x;
        float C2 = A2 * s2.x + B2 * s2.y;

        // delta is the cross product of the directions. Example: y = 2 through (0,2),(1,2) and x =
        // 3 through (3,0),(3,1) give A1 0, B1 -1, C1 -2, A2 1, B2 0, C2 3, delta 1, result (3, 2).
        float delta = A1 * B2 - A2 * B1;
        if (delta == 0)
            throw new System.Exception("Lines are parallel");

        return new Vector2((B2 * C1 - B1 * C2) / delta, (A1 * C2 - A2 * C1) / delta);
    }
}

public class Assemble
{
    private List<Vector3> _points = new List<Vector3>();

    public Assemble(List<Vector3> points)
    {
        // Copied, so later changes to the caller's list do not reach Process.
        _points = new List<Vector3>(points);
    }

    public int[] Process()
    {
        List<int> triangleIndices = new List<int>();
        int numPoints = _points.Count;

        if (numPoints < 3)
        {
            return triangleIndices.ToArray();
        }
        int[] V = new int[numPoints];
        // V holds the remaining vertices in counter-clockwise order, reversed when the signed area
        // is not positive, so the convexity test in Snip holds either way.
        if (Area() > 0)
        {
            for (int v = 0; v < numPoints; v++)
            {
                V[v] = v;
            }
        }
        else
        {
            for (int v = 0; v < numPoints; v++)
            {
                V[v] = (numPoints - 1) - v;
            }
        }

        int nv = numPoints;
        // count allows two passes without an ear; when it runs out, as with degenerate input, the
        // triangles so far are returned without the final reversal.
        int count = 2 * nv;
        int numTriangles = 0;
        for (int m = 0, v = nv - 1; nv > 2;)
        {
            if ((count--) <= 0)
            {
                return triangleIndices.ToArray();
            }

            // u, v, w are three consecutive entries of V, wrapping past the end.
            int u = v;
            if (nv <= u)
            {
                u = 0;
            }
            v = u + 1;
            if (nv <= v)
            {
                v = 0;
            }
            int w = v + 1;
            if (nv <= w)
            {
                w = 0;
            }

            // V maps positions back to the caller's indices, which are what get stored.
            if (Snip(u, v, w, nv, V))
            {
                int a = V[u];
                int b = V[v];
                int c = V[w];
                triangleIndices.Add(a);
                triangleIndices.Add(b);
                triangleIndices.Add(c);
                ++numTriangles;
                // Drops the ear tip v from V by shifting later entries left.
                for (int s = v, t = v + 1; t < nv; s++, t++)
                {
                    V[s] = V[t];
                }
                nv--;
                count = 2 * nv;
            }
        }

        // Reversing the flat list makes each triple c,b,a, clockwise in x and y, and puts
        // triangles last-found first: the square (0,0),(1,0),(1,1),(0,1) clips 3,0,1 then 1,2,3
        // and returns 3,2,1,1,0,3.
        triangleIndices.Reverse();
        return triangleIndices.ToArray();
    }

    /// <summary>
    /// Shoelace sum, positive for counter-clockwise points; that square sums 0+0+1+1 = 2, area 1.
    /// </summary>
    private float Area()
    {
        int numPoints = _points.Count;
        float area = 0;
        int p = numPoints - 1;
        for (int q = 0; q < numPoints; p = q++)
        {
            // The conversion to Vector2 drops z.
            Vector2 pVal = _points[p];
            Vector2 qVal = _points[q];
            area += pVal.x * qVal.y - qVal.x * pVal.y;
        }

        return (area * 0.5f);
    }

    private bool Snip(int u, int v, int w, int n, int[] V)
    {
        int p;
        Vector2 A = _points[V[u]];
        Vector2 B = _points[V[v]];
        Vector2 C = _points[V[w]];

        // Cross product of AB and AC; at or below Mathf.Epsilon the corner at B is reflex or
        // collinear, so it is no ear.
        if (Mathf.Epsilon > (B.x - A.x) * (C.y - A.y) - (B.y - A.y) * (C.x - A.x))
        {
            return false;
        }

        // Any other remaining vertex inside or on the triangle also rules it out.
        for (p = 0; p < n; p++)
        {
            if ((p == u) || (p == v) || (p == w))
            {
                continue;
            }
            Vector2 P = _points[V[p]];
            if (InsideTriangle(A, B, C, P))
            {
                return false;
            }
        }
        return true;
    }

    private bool InsideTriangle(Vector2 A, Vector2 B, Vector2 C, Vector2 P)
    {
        float ax = C.x - B.x;
        float ay = C.y - B.y;
        float bx = A.x - C.x;
        float by = A.y - C.y;
        float cx = B.x - A.x;
        float cy = B.y - A.y;
        float apx = P.x - A.x;
        float apy = P.y - A.y;
        float bpx = P.x - B.x;
        float bpy = P.y - B.y;
        float cpx = P.x - C.x;
        float cpy = P.y - C.y;

        float aCROSSbp = ax * bpy - ay * bpx;
        float cCROSSap = cx * apy - cy * apx;
        float bCROSScp = bx * cpy - by * cpx;

        // True when all three edge cross products are non-negative, that is P inside or on an edge
        // of a counter-clockwise triangle.
        return ((aCROSSbp >= 0.0f) && (bCROSScp >= 0.0f) && (cCROSSap >= 0.0f));
    }
}
