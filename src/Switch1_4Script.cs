/*
 * Clears a strip of tiles step by step, on a timer, and shows a matching explosion object at each
 * step. Start schedules Explosion after 0.5 seconds. Each Explosion call turns on the next object
 * in the explosion array, schedules itself again, and calls ColliderMap. ColliderMap reads the
 * counter ejj to choose which cells to set to null, and Explosion only increments ejj after that
 * call. The chain stops once ejj reaches explosion.Length. The tile edits go through the tilemap
 * field of the TilemapScript component found on each assigned Tilemap's GameObject.
 */
using UnityEngine;
using UnityEngine.Tilemaps;

public class Switch1_4Script : MonoBehaviour
{
    /// <summary>
    /// Objects switched on one per step, in array order. Their count sets how many steps run: with
    /// 12 entries, every ColliderMap branch runs once. With fewer, the later branches never run.
    /// With more, the extra steps show an explosion but clear no tiles.
    /// </summary>
    [SerializeField] private GameObject[] explosion;

    /// <summary>
    /// Tilemap whose GameObject must carry a TilemapScript. Each step clears rows -5, -6 and -9
    /// across that step's columns here. Row -7 is never touched.
    /// </summary>
    [SerializeField] private Tilemap tilemapColliderMap;
    /// <summary>
    /// Tilemap that loses exactly one cell per step, always in row -8 and inside that step's
    /// columns. From the first step to the last these are x = -15, -13, -10, -8, -6, -4, -1, 2, 4,
    /// 7, 9, 12.
    /// </summary>
    [SerializeField] private Tilemap tilemapColliderBox;
    /// <summary>
    /// Tilemap edited only in the eighth and ninth steps, at x = 1 to 5 in rows -5, -6 and -9.
    /// </summary>
    [SerializeField] private Tilemap tilemapFakeMap;
    /// <summary>
    /// Needs at least two entries, because the eighth step switches off indexes 0 and 1 without a
    /// length check.
    /// </summary>
    [SerializeField] private GameObject[] trap4_1;
    
    /// <summary>
    /// Step counter, starting at 0. It serves as both the index into explosion and the branch
    /// selector in ColliderMap, so those two stay in step only while ColliderMap runs before the
    /// increment.
    /// </summary>
    private int ejj;

    // Start is called before the first frame update
    void Start()
    {
        // Invoke takes the method name as a string, so renaming Explosion without updating this
        // string and the one below silently stops the whole sequence.
        Invoke("Explosion",0.5f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Runs every 0.5 seconds. For example, with 12 explosions the steps fire at 0.5, 1.0, … 6.0
    /// seconds. The call at 6.5 seconds finds ejj equal to 12 and does nothing, so no further call
    /// is scheduled.
    /// </summary>
    private void Explosion()
    {
        // An empty array fails this test on the first call, so nothing is shown and no tiles
        // change.
        if (ejj < explosion.Length)
        {
            // Indexes with ejj before the increment, so the first call shows element 0.
            explosion[ejj].active = true;
            // Rescheduling happens before the tile edits. If ColliderMap throws, the next step is
            // still queued, but ejj is not incremented, so the same step repeats.
            Invoke("Explosion", 0.5f);
            // ColliderMap sees the old ejj value, so the tiles cleared match the explosion object
            // just switched on.
            ColliderMap();
            // Incremented last, so ColliderMap always sees the index of the current step.
            ejj += 1;
        }
    }

    /// <summary>
    /// Picks a branch by the value of ejj and clears its cells by setting them to null. Taken in
    /// order, the steps clear columns x = -15 to 13 from left to right without gaps, in groups of
    /// two or three columns. A value above 11 matches no branch and changes nothing.
    /// </summary>
    private void ColliderMap()
    {
        //첫번째
        if(ejj == 0)
        {
            // Each call fetches the TilemapScript again with GetComponent. If the component is
            // missing, GetComponent returns null and the call throws. Setting a cell that is
            // already empty to null leaves it empty.
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-15, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-15, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-15, -9, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-14, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-14, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-14, -9, 0), null);
    
            // One cell in row -8, inside the columns cleared in the collider map at this step.
            tilemapColliderBox.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-15, -8, 0), null);
        }
        //두번째
        if (ejj == 1)
        {
            // The second step continues to the right of the first: x = -13 and -12.
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-13, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-13, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-13, -9, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-12, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-12, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-12, -9, 0), null);

            tilemapColliderBox.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-13, -8, 0), null);
        }
        //세번째
        if (ejj == 2)
        {
            // Three-column step: x = -11, -10 and -9 in each of the three rows.
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-11, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-11, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-11, -9, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-10, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-10, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-10, -9, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-9, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-9, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-9, -9, 0), null);

            tilemapColliderBox.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-10, -8, 0), null);
        }
        //네번째
        if (ejj == 3)
        {
            // x = -8 and -7 are cleared in the collider map, and the box cell is at x = -8.
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-8, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-8, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-8, -9, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-7, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-7, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-7, -9, 0), null);

            tilemapColliderBox.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-8, -8, 0), null);
        }
        //다섯번째
        if (ejj == 4)
        {
            // x = -6 and -5, with the box cell at x = -6.
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-6, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-6, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-6, -9, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-5, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-5, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-5, -9, 0), null);

            tilemapColliderBox.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-6, -8, 0), null);
        }
        //여섯번째
        if (ejj == 5)
        {
            // x = -4 and -3, with the box cell at x = -4.
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-4, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-4, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-4, -9, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-3, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-3, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-3, -9, 0), null);

            tilemapColliderBox.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-4, -8, 0), null);
        }
        //일곱번째
        if (ejj == 6)
        {
            // Three-column step covering x = -2 to 0, with the box cell at x = -1.
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-2, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-2, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-2, -9, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-1, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-1, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-1, -9, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(0, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(0, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(0, -9, 0), null);

            tilemapColliderBox.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-1, -8, 0), null);
        }
        //여덟번째
        if (ejj == 7)
        {
            // The collider map is cleared at x = 1 to 3, but the fake map below is cleared only at
            // x = 1 and 2. Its x = 3 column waits for the next step.
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(1, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(1, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(1, -9, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(2, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(2, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(2, -9, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(3, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(3, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(3, -9, 0), null);

            // The first of two steps that also edit the fake map, using the same rows as the
            // collider map.
            tilemapFakeMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(1, -5, 0), null);
            tilemapFakeMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(1, -6, 0), null);
            tilemapFakeMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(1, -9, 0), null);
            tilemapFakeMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(2, -5, 0), null);
            tilemapFakeMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(2, -6, 0), null);
            tilemapFakeMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(2, -9, 0), null);

            // Turns off the first two trap objects in the same step as the tile changes.
            trap4_1[0].active = false;
            trap4_1[1].active = false;

            tilemapColliderBox.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(2, -8, 0), null);
        }
        //아홉번째
        if (ejj == 8)
        {
            // The collider map is cleared only at x = 4 and 5 here, since x = 3 was already
            // cleared in the previous step.
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(4, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(4, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(4, -9, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(5, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(5, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(5, -9, 0), null);

            // The fake map is cleared at x = 3, 4 and 5, which includes the x = 3 column left over
            // from the previous step.
            tilemapFakeMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(4, -5, 0), null);
            tilemapFakeMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(4, -6, 0), null);
            tilemapFakeMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(4, -9, 0), null);
            tilemapFakeMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(3, -5, 0), null);
            tilemapFakeMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(3, -6, 0), null);
            tilemapFakeMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(3, -9, 0), null);
            tilemapFakeMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(5, -5, 0), null);
            tilemapFakeMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(5, -6, 0), null);
            tilemapFakeMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(5, -9, 0), null);

            tilemapColliderBox.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(4, -8, 0), null);
        }
        //열번째
        if (ejj == 9)
        {
            // x = 6 to 8, with the box cell at x = 7.
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(6, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(6, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(6, -9, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(7, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(7, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(7, -9, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(8, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(8, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(8, -9, 0), null);

            tilemapColliderBox.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(7, -8, 0), null);
        }
        //열한번째
        if (ejj == 10)
        {
            // x = 9 and 10, with the box cell at x = 9.
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(9, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(9, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(9, -9, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(10, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(10, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(10, -9, 0), null);

            tilemapColliderBox.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(9, -8, 0), null);
        }
        //열두번째
        if (ejj == 11)
        {
            // The last branch, for x = 11 to 13. A twelfth explosion entry (index 11) is needed
            // for it to run.
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(11, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(11, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(11, -9, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(12, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(12, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(12, -9, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(13, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(13, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(13, -9, 0), null);

            tilemapColliderBox.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(12, -8, 0), null);
        }
    }
}
