/*
 * Blows this box out of a tilemap and reveals a fireball. It fires when any of four watched cells
 * at x 104 to 107, y -5 is empty, or when something named RocketBangCollider touches it as a
 * trigger or a collision. Every path clears the same six cells around the box, shows the fireball
 * and destroys the box, so the effect happens once.
 */
using UnityEngine;
using UnityEngine.Tilemaps;
public class BoxExplosion1_4 : MonoBehaviour
{
    /// <summary>
    /// Wrapper whose tilemap field is the map that has cells cleared. tilemapx is only read, for
    /// the watched row.
    /// </summary>
    [SerializeField]private TilemapScript tilemap;
    [SerializeField]private GameObject fireball;
    [SerializeField]private Tilemap tilemapx;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // GetTile returns null for an empty cell, so clearing any one of the four cells sets the
        // box off on the next frame.
        if(
            tilemapx.GetTile(new Vector3Int(104, -5, 0)) == null
            ||
            tilemapx.GetTile(new Vector3Int(105, -5, 0)) == null
            || tilemapx.GetTile(new Vector3Int(106, -5, 0)) == null
            || tilemapx.GetTile(new Vector3Int(107, -5, 0)) == null
        )
        {
            // Cells come from the world position through an int cast, which truncates toward zero.
            // At x 105.7, y -1.3, row -3 loses columns 103 to 106 and row -4 loses columns 104 and
            // 105.
            tilemap.tilemap.SetTile(new Vector3Int((int)(transform.position.x - 2), (int)(transform.position.y - 2), 0), null);
            tilemap.tilemap.SetTile(new Vector3Int((int)(transform.position.x - 1), (int)(transform.position.y - 2), 0), null);
            tilemap.tilemap.SetTile(new Vector3Int((int)(transform.position.x - 1), (int)(transform.position.y - 3), 0), null);
            
            tilemap.tilemap.SetTile(new Vector3Int((int)transform.position.x , (int)(transform.position.y - 2), 0), null);
            tilemap.tilemap.SetTile(new Vector3Int((int)transform.position.x , (int)(transform.position.y - 3), 0), null);
            
            tilemap.tilemap.SetTile(new Vector3Int((int)(transform.position.x + 1), (int)(transform.position.y - 2), 0), null);
            // Destroy takes effect at the end of the frame, so showing the fireball first is still
            // reached.
            fireball.active = true;
            Destroy(gameObject);
        }
    }
    /// <summary>
    /// Same clearing as in Update, started by a trigger overlap and matched by the other collider's
    /// object name.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "RocketBangCollider")
        {
            tilemap.tilemap.SetTile(new Vector3Int((int)(transform.position.x - 2), (int)(transform.position.y - 2), 0), null);
            tilemap.tilemap.SetTile(new Vector3Int((int)(transform.position.x - 1), (int)(transform.position.y - 2), 0), null);
            tilemap.tilemap.SetTile(new Vector3Int((int)(transform.position.x - 1), (int)(transform.position.y - 3), 0), null);

            tilemap.tilemap.SetTile(new Vector3Int((int)transform.position.x, (int)(transform.position.y - 2), 0), null);
            tilemap.tilemap.SetTile(new Vector3Int((int)transform.position.x, (int)(transform.position.y - 3), 0), null);

            tilemap.tilemap.SetTile(new Vector3Int((int)(transform.position.x + 1), (int)(transform.position.y - 2), 0), null);
            fireball.active = true;
            Destroy(gameObject);
        }
    }
    /// <summary>
    /// Non-trigger form of the same check, matched by the name of the other collider's transform.
    /// </summary>
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.transform.name == "RocketBangCollider")
        {
            tilemap.tilemap.SetTile(new Vector3Int((int)(transform.position.x - 2), (int)(transform.position.y - 2), 0), null);
            tilemap.tilemap.SetTile(new Vector3Int((int)(transform.position.x - 1), (int)(transform.position.y - 2), 0), null);
            tilemap.tilemap.SetTile(new Vector3Int((int)(transform.position.x - 1), (int)(transform.position.y - 3), 0), null);
            
            tilemap.tilemap.SetTile(new Vector3Int((int)transform.position.x, (int)(transform.position.y - 2), 0), null);
            tilemap.tilemap.SetTile(new Vector3Int((int)transform.position.x, (int)(transform.position.y - 3), 0), null);
            
            tilemap.tilemap.SetTile(new Vector3Int((int)(transform.position.x + 1), (int)(transform.position.y - 2), 0), null);
            fireball.active = true;
            Destroy(gameObject);
        }
    }
}
