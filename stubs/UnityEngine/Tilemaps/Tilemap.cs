// Stand-in for Unity's Grid, GridLayout, Tilemap, TileBase and Tile: a tile per cell, cells laid out by the parent Grid's cellSize (plain engine stand-in, not Unity's code).
using System.Collections.Generic;

namespace UnityEngine
{
    public class GridLayout : Behaviour
    {
        public Vector3 cellSize { get { return LayoutCellSize; } }
        internal virtual Vector3 LayoutCellSize { get { return new Vector3(1f, 1f, 0f); } }

        // Cell (x, y) covers [x, x + 1) × [y, y + 1) cell sizes of this object's local space.
        public Vector3Int WorldToCell(Vector3 worldPosition)
        {
            Vector3 p = transform.InverseTransformPoint(worldPosition), s = cellSize;
            return new Vector3Int(Mathf.FloorToInt(p.x / s.x), Mathf.FloorToInt(p.y / s.y), s.z == 0f ? 0 : Mathf.FloorToInt(p.z / s.z));
        }
        public Vector3 GetCellCenterWorld(Vector3Int position) { return transform.TransformPoint(Vector3.Scale(position, cellSize) + cellSize * 0.5f); }
    }

    public class Grid : GridLayout
    {
        public new Vector3 cellSize = new Vector3(1f, 1f, 0f);

        internal override Vector3 LayoutCellSize { get { return cellSize; } }
    }
}

namespace UnityEngine.Tilemaps
{
    public class TileBase : ScriptableObject { }

    public class Tile : TileBase { }

    public class Tilemap : GridLayout
    {
        readonly Dictionary<Vector3Int, TileBase> tiles = new Dictionary<Vector3Int, TileBase>();

        public Color color = Color.white;

        internal override Vector3 LayoutCellSize
        {
            get
            {
                for (Transform t = transform.parent; t != null; t = t.parent)
                {
                    Grid grid = t.GetComponent<Grid>();
                    if (grid != null) return grid.cellSize;
                }
                return base.LayoutCellSize;
            }
        }

        public void SetTile(Vector3Int position, TileBase tile)
        {
            if (tile == null) tiles.Remove(position);
            else tiles[position] = tile;
        }
        public TileBase GetTile(Vector3Int position) { return tiles.TryGetValue(position, out TileBase tile) ? tile : null; }
        public bool HasTile(Vector3Int position) { return tiles.ContainsKey(position); }
    }
}
