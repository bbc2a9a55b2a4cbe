/*
 * Reacts to trigger contacts on a tilemap by breaking or changing the tiles near the contact
 * point. OnTriggerEnter2D and OnTriggerStay2D pick a numeric pattern from the other collider's
 * name or tag. Broken turns the contact position into grid cells for that pattern, and the
 * CellTile helpers then clear cells through the block pool, roll for coins, or swap a hit block
 * for tile[3] while spawning items and effects. Each swapped block goes into one of twenty slots
 * held in the parallel arrays cubePosition, cubePositionTime and cubeType. When isCubeHead is set,
 * Update counts those timers down, and cubeDespawn puts a tile back once a timer passes zero.
 */
using UnityEngine;
using UnityEngine.Tilemaps;

public class TilemapScript : MonoBehaviour
{
    /// <summary>
    /// All tile checks in this class compare the asset name of the tile this tilemap holds at a
    /// cell, so renaming a tile asset changes which branch it takes.
    /// </summary>
    public Tilemap tilemap;
    /// <summary>
    /// Replacement tiles by index: 3 is placed on a hit block while its slot timer runs, and
    /// cubeDespawn restores 0, 1, 2 or 6 depending on the slot's type string, so a BrokenBlock
    /// restore needs at least seven entries.
    /// </summary>
    public TileBase[] tile;
    /// <summary>
    /// Converts world positions to cell coordinates, both for every pattern in Broken and for the
    /// click log in Update.
    /// </summary>
    public Grid grid;
    public GameObject block_pieces;
    public GameObject coinGameObject;
    /// <summary>
    /// Start overwrites any inspector value here with a scene lookup by name; CubeBroken,
    /// CubeCoinBroken and CubeItemBroken play its AudioSource.
    /// </summary>
    public GameObject cubeBrokenSound;
    /// <summary>
    /// Also replaced in Start by a name lookup; its AudioSource plays when a plain, broken or used
    /// block is hit from below.
    /// </summary>
    public GameObject cubeColliderSound;
    public GameObject brokenCoin;
    /// <summary>
    /// Entries 0 to 4 are cloned by CubeItemBroken and CubeCoinBroken1, while entry 5 is an
    /// existing object that CellTileDestory moves and activates instead of cloning.
    /// </summary>
    public GameObject[] brokenItem;
    public TileBase[] itmeCubeGroup;
    /// <summary>
    /// Its InvokeStageBrickBreak is called with the cell just before that cell is cleared, in every
    /// clearing path except CellTileDestroyOnlyAnimation.
    /// </summary>
    [SerializeField]private BlockPoolScript blockPoolScript;
    /// <summary>
    /// Receives a cell from CellTileSpawnCoin whenever the coin roll succeeds.
    /// </summary>
    [SerializeField]private CoinPoolScript coinPoolScript;
    /// <summary>
    /// Gates the slot timers: while false, no timer counts down, nothing is restored, and
    /// cubePositionNumber is never wrapped back to zero.
    /// </summary>
    [SerializeField]private bool isCubeHead;
    /// <summary>
    /// Index of the next slot to fill; CellTileDestory writes the slot and then increments, and
    /// only cubeHeadResetting brings it back to zero.
    /// </summary>
    [SerializeField]private int cubePositionNumber;
    /// <summary>
    /// Cell of each recorded block; cubeHeadResetting reads indices 0 to 19 every frame, so this
    /// and the two arrays below need at least twenty entries.
    /// </summary>
    [SerializeField]private Vector3Int[] cubePosition;
    /// <summary>
    /// Per-slot timer: set to 1.0 on a hit, counts down while positive, triggers one restore once
    /// it is between -2 and 0, then is parked at -2; a slot holding exactly 0 is never touched.
    /// </summary>
    [SerializeField]private float[] cubePositionTime;
    /// <summary>
    /// Holds "Coin", "Item", "Used", "Block" or "BrokenBlock" per slot, which decides the tile
    /// cubeDespawn restores.
    /// </summary>
    [SerializeField]private string[] cubeType;
    /// <summary>
    /// Prefabs 0 to 4 are spawned at the centre of a hit cell, the index chosen by the kind of
    /// block that was hit.
    /// </summary>
    [SerializeField]private GameObject[] cubeHeadGroup;
    /// <summary>
    /// Spawned at the hit cell's integer coordinates, that is its corner, not its centre.
    /// </summary>
    [SerializeField]private GameObject floatCubeEffect;

    public bool [] specialCubeRecover;
    private void Awake()
    {
        
    }

    // Start is called before the first frame update
    void Start()
    {
        // GameObject.Find searches the active scene by object name, so these work only if objects
        // with exactly these names exist.
        cubeBrokenSound = GameObject.Find("CubeBrokenSound");
        cubeColliderSound = GameObject.Find("HeadCollider");
    }

    // Update is called once per frame
    void Update()
    {
        // Left click only logs the grid cell under the cursor to the console; nothing in the
        // tilemap changes.
        if (Input.GetMouseButtonDown(0))
        {
            Vector3 worldBombPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            print(grid.WorldToCell(worldBombPos));
     

        }
        if (isCubeHead)
        {
            // Runs the slot timers once per frame, so countdown speed follows Time.deltaTime
            // rather than the physics step.
            cubeHeadResetting();
        }
    }

    /// <summary>
    /// Every slot runs the same three-way step: a positive timer is decremented, a timer between -2
    /// and 0 exclusive restores its block once, and anything else is idle. Slots 0, 1, 10 and 11
    /// count down at 2 per second and all other slots at 4, so the rate depends on which slot a hit
    /// lands in, not on the block type. After all slots, the next-slot index is wrapped.
    /// </summary>
    void cubeHeadResetting()
    {
        // The decrement sits in the else branch, so a timer that drops below zero is acted on in
        // the following frame. Setting it to -2 afterwards keeps the restore from repeating,
        // because -2 fails the greater-than-minus-two test.
        if (cubePositionTime[0] > -2 && cubePositionTime[0] < 0)
        {
            cubeDespawn(0, cubePosition[0]);
            cubePositionTime[0] = -2;
        }
        else if (cubePositionTime[0] > 0)
        {
            // At rate 2 with a 0.02 s frame, 1.0 loses 0.04 per frame: after 26 frames it is about
            // -0.04, and the restore runs on the 27th call, roughly half a second after the hit.
            cubePositionTime[0] -= 2 * Time.deltaTime;
        }
        if (cubePositionTime[1] > -2 && cubePositionTime[1] < 0)
        {
            cubeDespawn(1, cubePosition[1]);
            cubePositionTime[1] = -2;
        }
        else if (cubePositionTime[1] > 0)
        {
            cubePositionTime[1] -= 2 * Time.deltaTime;
        }
        if (cubePositionTime[2] > -2 && cubePositionTime[2] < 0)
        {
            cubeDespawn(2, cubePosition[2]);
            cubePositionTime[2] = -2;
        }
        else if (cubePositionTime[2] > 0)
        {
            // At rate 4 with a 0.02 s frame, 1.0 loses 0.08 per frame and reaches about -0.04
            // after 13 frames, so the block comes back after roughly a quarter second.
            cubePositionTime[2] -= 4 * Time.deltaTime;
        }
        if (cubePositionTime[3] > -2 && cubePositionTime[3] < 0)
        {
            cubeDespawn(3, cubePosition[3]);
            cubePositionTime[3] = -2;
        }
        else if (cubePositionTime[3] > 0)
        {
            cubePositionTime[3] -= 4 * Time.deltaTime;
        }
        if (cubePositionTime[4] > -2 && cubePositionTime[4] < 0)
        {
            cubeDespawn(4, cubePosition[4]);
            cubePositionTime[4] = -2;
        }
        else if (cubePositionTime[4] > 0)
        {
            cubePositionTime[4] -= 4 * Time.deltaTime;
        }
        if (cubePositionTime[5] > -2 && cubePositionTime[5] < 0)
        {
            cubeDespawn(5, cubePosition[5]);
            cubePositionTime[5] = -2;
        }
        else if (cubePositionTime[5] > 0)
        {
            cubePositionTime[5] -= 4 * Time.deltaTime;
        }
        if (cubePositionTime[6] > -2 && cubePositionTime[6] < 0)
        {
            cubeDespawn(6, cubePosition[6]);
            cubePositionTime[6] = -2;
        }
        else if (cubePositionTime[6] > 0)
        {
            cubePositionTime[6] -= 4 * Time.deltaTime;
        }
        if (cubePositionTime[7] > -2 && cubePositionTime[7] < 0)
        {
            cubeDespawn(7, cubePosition[7]);
            cubePositionTime[7] = -2;
        }
        else if (cubePositionTime[7] > 0)
        {
            cubePositionTime[7] -= 4 * Time.deltaTime;
        }
        if (cubePositionTime[8] > -2 && cubePositionTime[8] < 0)
        {
            cubeDespawn(8, cubePosition[8]);
            cubePositionTime[8] = -2;
        }
        else if (cubePositionTime[8] > 0)
        {
            cubePositionTime[8] -= 4 * Time.deltaTime;
        }
        if (cubePositionTime[9] > -2 && cubePositionTime[9] < 0)
        {
            cubeDespawn(9, cubePosition[9]);
            cubePositionTime[9] = -2;
        }
        else if (cubePositionTime[9] > 0)
        {
            cubePositionTime[9] -= 4 * Time.deltaTime;
        }
        if (cubePositionTime[10] > -2 && cubePositionTime[10] < 0)
        {
            cubeDespawn(10, cubePosition[10]);
            cubePositionTime[10] = -2;
        }
        else if (cubePositionTime[10] > 0)
        {
            // Slots 10 and 11 go back to the slower rate of 2 per second, like slots 0 and 1.
            cubePositionTime[10] -= 2 * Time.deltaTime;
        }
        if (cubePositionTime[11] > -2 && cubePositionTime[11] < 0)
        {
            cubeDespawn(11, cubePosition[11]);
            cubePositionTime[11] = -2;
        }
        else if (cubePositionTime[11] > 0)
        {
            cubePositionTime[11] -= 2 * Time.deltaTime;
        }
        if (cubePositionTime[12] > -2 && cubePositionTime[12] < 0)
        {
            cubeDespawn(12, cubePosition[12]);
            cubePositionTime[12] = -2;
        }
        else if (cubePositionTime[12] > 0)
        {
            cubePositionTime[12] -= 4 * Time.deltaTime;
        }
        if (cubePositionTime[13] > -2 && cubePositionTime[13] < 0)
        {
            cubeDespawn(13, cubePosition[13]);
            cubePositionTime[13] = -2;
        }
        else if (cubePositionTime[13] > 0)
        {
            cubePositionTime[13] -= 4 * Time.deltaTime;
        }
        if (cubePositionTime[14] > -2 && cubePositionTime[14] < 0)
        {
            cubeDespawn(14, cubePosition[14]);
            cubePositionTime[14] = -2;
        }
        else if (cubePositionTime[14] > 0)
        {
            cubePositionTime[14] -= 4 * Time.deltaTime;
        }
        if (cubePositionTime[15] > -2 && cubePositionTime[15] < 0)
        {
            cubeDespawn(15, cubePosition[15]);
            cubePositionTime[15] = -2;
        }
        else if (cubePositionTime[15] > 0)
        {
            cubePositionTime[15] -= 4 * Time.deltaTime;
        }
        if (cubePositionTime[16] > -2 && cubePositionTime[16] < 0)
        {
            cubeDespawn(16, cubePosition[16]);
            cubePositionTime[16] = -2;
        }
        else if (cubePositionTime[16] > 0)
        {
            cubePositionTime[16] -= 4 * Time.deltaTime;
        }
        if (cubePositionTime[17] > -2 && cubePositionTime[17] < 0)
        {
            cubeDespawn(17, cubePosition[17]);
            cubePositionTime[17] = -2;
        }
        else if (cubePositionTime[17] > 0)
        {
            cubePositionTime[17] -= 4 * Time.deltaTime;
        }
        if (cubePositionTime[18] > -2 && cubePositionTime[18] < 0)
        {
            cubeDespawn(18, cubePosition[18]);
            cubePositionTime[18] = -2;
        }
        else if (cubePositionTime[18] > 0)
        {
            cubePositionTime[18] -= 4 * Time.deltaTime;
        }
        if (cubePositionTime[19] > -2 && cubePositionTime[19] < 0)
        {
            cubeDespawn(19, cubePosition[19]);
            cubePositionTime[19] = -2;
        }
        else if (cubePositionTime[19] > 0)
        {
            cubePositionTime[19] -= 4 * Time.deltaTime;
        }
        // After slot 19 is written the index becomes 20; this resets it to 0 on the next frame so
        // the next hit reuses slot 0.
        if (cubePositionNumber > 19)
        {
            cubePositionNumber = 0;
        }
        // Early wrap: once more than five slots have been filled and slots 5 and 6 are both below
        // zero, counting spent slots at -2, writing restarts at slot 0. For example, after hits
        // fill slots 0 to 6 the index is 7, and as soon as timers 5 and 6 have expired the next
        // hit overwrites slot 0.
        if (cubePositionNumber > 5 && cubePositionTime[5] < 0 && cubePositionTime[6] < 0)
        {
            cubePositionNumber = 0;
        }
    }
    /// <summary>
    /// Puts a tile back at a slot's cell according to its type: Coin and Used restore tile[0],
    /// Block restores tile[1], Item restores tile[2] and BrokenBlock restores tile[6].
    /// </summary>
    void cubeDespawn(int a, Vector3Int position)
    {
        // Coin,Item,Used,Block,BrokenBlock
        try
        {
            // A tile is placed only if the cell currently holds a tile whose asset name is "null".
            // On an empty cell GetTile returns null, reading its name throws, and the empty catch
            // leaves the cell empty.
            if (cubeType[a] == "Coin" && tilemap.GetTile(position).name == "null")
            {
                tilemap.SetTile(position, tile[0]);
            }
        }
        catch
        {

        }

        // Each type test sits in its own try, so an exception in one test, such as an out-of-range
        // slot index or a missing tile entry, does not stop the remaining tests.
        try
        {
            if (cubeType[a] == "Item" && tilemap.GetTile(position).name == "null")
            {
                tilemap.SetTile(position, tile[2]);
            }
        }
        catch
        {

        }

        try
        {
            // Used restores the same tile[0] as Coin.
            if (cubeType[a] == "Used" && tilemap.GetTile(position).name == "null")
            {
                tilemap.SetTile(position, tile[0]);
            }
        }
        catch
        {

        }
        try
        {
            if (cubeType[a] == "Block" && tilemap.GetTile(position).name == "null")
            {
                tilemap.SetTile(position, tile[1]);
            }
        }
        catch
        {

        }
        try
        {
            // Reads tile[6], so a shorter tile array makes this restore throw and be swallowed.
            if (cubeType[a] == "BrokenBlock" && tilemap.GetTile(position).name == "null")
            {
                tilemap.SetTile(position, tile[6]);
            }
        }
        catch
        {

        }
    }

    /// <summary>
    /// brokenType selects the cells touched around hitViewPoint: 1 probes the row above, 2 the row
    /// below, 3 a 3×3 block around the point, 6 a 3×3 block one row lower plus the hit cell, 4
    /// three cells in the hit row, and 5 a block three columns wide and four rows tall. Types 3, 4
    /// and 6 roll for a coin on each cell before clearing it, while type 5 does not.
    /// </summary>
    public void Broken(Vector3 hitViewPoint, Collider2D collision, int brokenType)
    {
        // Logs every call with the parent object's name, the contact point, the other collider and
        // the pattern number.
        print(transform.parent.name + "  " + hitViewPoint + "  " + collision.name + "  " + brokenType);
        try
        {
            if (brokenType == 1)
            {
                // Type 1 works on the cell one unit above the contact point and lets
                // CellTileDestory decide, by tile name, what happens to it.
                Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x, hitViewPoint.y + 1, 0));
                CellTileDestory(position, collision);
            }
            else if (brokenType == 2)
            {//下
                // Type 2 works on the cell one unit below the contact point through
                // CellTileDestoryDown, which only clears the tile names it lists.
                Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x, hitViewPoint.y - 1, 0));
                CellTileDestoryDown(position, collision);
            }
        }
        catch
        {
            // Reached when the upper probe throws, for example because that cell is empty or
            // because CellTileDestory emptied it and then read its name again. For type 1 it
            // retries at the contact point's own row; type 2 failures end here without a retry.
            try
            {
                if (brokenType == 1)
                {
                    Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x, hitViewPoint.y, 0));
                    CellTileDestory(position, collision);
                }
            }
            catch
            {

            }
        }
        try
        {


            if (brokenType == 1)
            {
                // The ±0.475 probes reach just under half a unit either side of the contact. With
                // one-unit cells and x = 3.6, the three probes land in columns 3, 4 and 3, so a
                // contact straddling two cells affects both.
                Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x + 0.475f, hitViewPoint.y + 1, 0));
                CellTileDestory(position, collision);
            }
            else if (brokenType == 2)
            {//下
                Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x + 0.475f, hitViewPoint.y - 1, 0));
                CellTileDestoryDown(position, collision);
            }
        }
        catch
        {
            try
            {


                if (brokenType == 1)
                {
                    Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x + 0.475f, hitViewPoint.y, 0));
                    CellTileDestory(position, collision);
                }
            }
            catch
            {

            }
        }
        try
        {
            if (brokenType == 1)
            {
                // The left-hand probe uses the same above-then-same-row order as the centre and
                // right probes.
                Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x - 0.475f, hitViewPoint.y + 1, 0));
                CellTileDestory(position, collision);
            }
            else if (brokenType == 2)
            {//下
                Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x - 0.475f, hitViewPoint.y - 1, 0));
                CellTileDestoryDown(position, collision);
            }
        }
        catch
        {
            try
            {
                if (brokenType == 1)
                {
                    Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x - 0.475f, hitViewPoint.y, 0));
                    CellTileDestory(position, collision);
                }
            }
            catch
            {

            }
        }

        // Type 3 covers columns x-1 to x+1 and rows y-1 to y+1, rolling for a coin on each cell
        // before clearing it.
        if (brokenType == 3)
        {
            // Each cell has its own try, so one failing cell does not keep the rest of the block
            // from being processed.
            try
            {
                //1
                Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x + 1, hitViewPoint.y, 0));
                CellTileSpawnCoin(position);
                CellTileDestoryBulletLine(position, collision);

            }
            catch
            {

            }
            try
            {
                //2
                Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x + 1, hitViewPoint.y - 1, 0));
                CellTileSpawnCoin(position);
                CellTileDestoryBulletLine(position, collision);

            }
            catch
            {

            }
            try
            {
                //3
                Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x + 1, hitViewPoint.y + 1, 0));
                CellTileSpawnCoin(position);
                CellTileDestoryBulletLine(position, collision);

            }
            catch
            {

            }
            //---------------
            try
            {
                //4
                Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x - 1, hitViewPoint.y, 0));
                CellTileSpawnCoin(position);
                CellTileDestoryBulletLine(position, collision);

            }
            catch
            {

            }
            try
            {
                //5
                Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x - 1, hitViewPoint.y - 1, 0));
                CellTileSpawnCoin(position);
                CellTileDestoryBulletLine(position, collision);

            }
            catch
            {

            }
            try
            {
                //6
                Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x - 1, hitViewPoint.y + 1, 0));
                CellTileSpawnCoin(position);
                CellTileDestoryBulletLine(position, collision);

            }
            catch
            {

            }
            //---------------
            try
            {
                //7
                Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x, hitViewPoint.y + 1, 0));
                CellTileSpawnCoin(position);
                CellTileDestoryBulletLine(position, collision);

            }
            catch
            {

            }
            try
            {
                //8
                Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x, hitViewPoint.y - 1, 0));
                CellTileSpawnCoin(position);
                CellTileDestoryBulletLine(position, collision);

            }
            catch
            {

            }
            //---------------
            try
            {
                //9
                Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x, hitViewPoint.y, 0));
                CellTileSpawnCoin(position);
                CellTileDestoryBulletLine(position, collision);

            }
            catch
            {

            }
        }
        // Type 6 uses the same nine cells shifted down by one row: the y + 1 - 1 and y - 1 - 1
        // terms give rows y-2 to y.
        if (brokenType == 6)
        {
            try
            {
                //1
                Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x + 1, hitViewPoint.y - 1, 0));
                CellTileSpawnCoin(position);
                CellTileDestoryBulletLine(position, collision);

            }
            catch
            {

            }
            try
            {
                //2

                Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x + 1, hitViewPoint.y - 1 - 1, 0));
                CellTileSpawnCoin(position);
                CellTileDestoryBulletLine(position, collision);

            }
            catch
            {

            }
            try
            {
                //3
                Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x + 1, hitViewPoint.y + 1 - 1, 0));
                CellTileSpawnCoin(position);
                CellTileDestoryBulletLine(position, collision);

            }
            catch
            {

            }
            //---------------
            try
            {
                //4
                Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x - 1, hitViewPoint.y - 1, 0));
                CellTileSpawnCoin(position);
                CellTileDestoryBulletLine(position, collision);

            }
            catch
            {

            }
            try
            {
                //5
                Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x - 1, hitViewPoint.y - 1 - 1, 0));
                CellTileSpawnCoin(position);
                CellTileDestoryBulletLine(position, collision);

            }
            catch
            {

            }
            try
            {
                //6
                Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x - 1, hitViewPoint.y + 1 - 1, 0));
                CellTileSpawnCoin(position);
                CellTileDestoryBulletLine(position, collision);

            }
            catch
            {

            }
            //---------------
            try
            {
                //7
                Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x, hitViewPoint.y + 1 - 1, 0));
                CellTileSpawnCoin(position);
                CellTileDestoryBulletLine(position, collision);

            }
            catch
            {

            }
            try
            {
                //8
                Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x, hitViewPoint.y - 1 - 1, 0));
                CellTileSpawnCoin(position);
                CellTileDestoryBulletLine(position, collision);

            }
            catch
            {

            }
            //---------------
            try
            {
                //9
                Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x, hitViewPoint.y - 1, 0));
                CellTileSpawnCoin(position);
                CellTileDestoryBulletLine(position, collision);

            }
            catch
            {

            }

        }
        // Type 4 affects only the three cells of the hit row, columns x-1 to x+1, with a coin roll
        // on each.
        if (brokenType == 4)
        {

            try
            {
                //1
                Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x + 1, hitViewPoint.y, 0));
                CellTileSpawnCoin(position);
                CellTileDestoryBulletLine(position, collision);

            }
            catch
            {

            }
            try
            {
                //2
                Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x - 1, hitViewPoint.y, 0));
                CellTileSpawnCoin(position);
                CellTileDestoryBulletLine(position, collision);

            }
            catch
            {

            }
            try
            {
                //3
                Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x, hitViewPoint.y, 0));
                CellTileSpawnCoin(position);
                CellTileDestoryBulletLine(position, collision);

            }
            catch
            {

            }
        }
        // Type 5 clears twelve cells, columns x-1 to x+1 and rows y-1 to y+2, with no coin roll.
        if (brokenType == 5)
        {
            try
            {
                //1
                Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x + 1, hitViewPoint.y, 0));
                CellTileDestoryBulletLine(position, collision);

            }
            catch
            {

            }
            try
            {
                //2
                Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x + 1, hitViewPoint.y - 1, 0));
                CellTileDestoryBulletLine(position, collision);

            }
            catch
            {

            }
            try
            {
                //3
                Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x + 1, hitViewPoint.y + 1, 0));
                CellTileDestoryBulletLine(position, collision);

            }
            catch
            {

            }
            try
            {
                //4
                Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x - 1, hitViewPoint.y, 0));
                CellTileDestoryBulletLine(position, collision);

            }
            catch
            {

            }
            try
            {
                //5
                Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x - 1, hitViewPoint.y - 1, 0));
                CellTileDestoryBulletLine(position, collision);

            }
            catch
            {

            }
            try
            {
                //6
                Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x - 1, hitViewPoint.y + 1, 0));
                CellTileDestoryBulletLine(position, collision);

            }
            catch
            {

            }
            // The y + 2 entries extend the block one row above the 3×3 square for the fireball
            // pattern.
            try
            {
                //7
                Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x - 1, hitViewPoint.y + 2, 0));
                CellTileDestoryBulletLine(position, collision);

            }
            catch
            {

            }
            try
            {
                //8
                Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x + 1, hitViewPoint.y + 2, 0));
                CellTileDestoryBulletLine(position, collision);

            }
            catch
            {

            }
            try
            {
                //9
                Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x, hitViewPoint.y + 2, 0));
                CellTileDestoryBulletLine(position, collision);

            }
            catch
            {

            }
            //---------------
            try
            {
                //10
                Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x, hitViewPoint.y + 1, 0));
                CellTileDestoryBulletLine(position, collision);

            }
            catch
            {

            }
            try
            {
                //11
                Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x, hitViewPoint.y - 1, 0));
                CellTileDestoryBulletLine(position, collision);

            }
            catch
            {

            }
            //---------------
            try
            {
                //12
                Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x, hitViewPoint.y, 0));
                CellTileDestoryBulletLine(position, collision);

            }
            catch
            {

            }
        }
        else if (brokenType == 6)
        {
            // This else is bound to the type-5 test, so type 6 reaches it after its 3×3 block and
            // passes the hit cell, already inside that block, to CellTileDestroyAll again.
            Vector3Int position = grid.WorldToCell(new Vector3(hitViewPoint.x, hitViewPoint.y, 0));
            CellTileDestroyAll(position, collision);
        }
    }
    /// <summary>
    /// Random.Range with integers excludes the maximum, so the roll is 0 to 99 and the test passes
    /// on 0 or 1, a 2 in 100 chance per cell.
    /// </summary>
    void CellTileSpawnCoin(Vector3Int position)
    {
        if (Random.Range(0, 100) <= 1)
        {
            coinPoolScript.CoinSet(position);
        }

    }
    /// <summary>
    /// Clears the cell whatever tile it holds, and launches the break fragments first. The
    /// collision argument is not read.
    /// </summary>
    void CellTileDestoryBulletLine(Vector3Int position, Collider2D collision)
    {

        blockPoolScript.InvokeStageBrickBreak(position);
        tilemap.SetTile(position, null);


    }
    /// <summary>
    /// Same as the collider overload above, for callers that have no collider.
    /// </summary>
    public void CellTileDestoryBulletLine(Vector3Int position)
    {

        blockPoolScript.InvokeStageBrickBreak(position);
        tilemap.SetTile(position, null);


    }
    /// <summary>
    /// Clears the cell without calling the block pool, so unlike the other clearing methods it
    /// starts no break fragments.
    /// </summary>
    public void CellTileDestroyOnlyAnimation(Vector3Int position)
    {
        tilemap.SetTile(position, null);


    }
    /// <summary>
    /// Every test is a separate if that reads the cell again, so after a block is swapped for
    /// tile[3] the later tests compare against tile[3]'s name. When a branch empties the cell, the
    /// next name read throws and the exception goes up to Broken. Each branch that records a slot
    /// writes cubePositionNumber without a bounds check; only the wrap in cubeHeadResetting keeps
    /// it inside the arrays.
    /// </summary>
    public void CellTileDestory(Vector3Int position, Collider2D collision)
    {
        // This tile is broken outright: the break effect runs and the cell is emptied, which makes
        // the following name check throw and ends this call.
        if (tilemap.GetTile(position).name == "可以破坏的名字")
        {
            blockPoolScript.InvokeStageBrickBreak(position);
            tilemap.SetTile(position, null);
            // Requires a CubeBroken component on the other collider. Only upward motion is
            // cancelled, and the horizontal velocity is kept.
            if (collision.GetComponent<CubeBroken>().rigidbody2D.velocity.y > 0)
            {
                collision.GetComponent<CubeBroken>().rigidbody2D.velocity = new Vector2(collision.GetComponent<CubeBroken>().rigidbody2D.velocity.x, 0);
            }
        }
        // A coin block bursts coins, turns into tile[3] and records a Coin slot, so cubeDespawn
        // restores tile[0] when its timer runs out.
        if (tilemap.GetTile(position).name == "CoinCube")
        {
            CubeCoinBroken(position);
            tilemap.SetTile(position, tile[3]);
            // The slot index is shared by position, timer and type, which must stay in step for
            // cubeDespawn to restore the right tile at the right cell.
            cubePosition[cubePositionNumber] = position;
            cubePositionTime[cubePositionNumber] = 1.0f;
            cubeType[cubePositionNumber] = "Coin";
            Instantiate(floatCubeEffect, position, Quaternion.identity);
            // The +0.5 offsets move the spawned object from the cell's corner to its centre.
            Instantiate(cubeHeadGroup[0], new Vector3(position.x + 0.5f, position.y + 0.5f, position.z), Quaternion.identity);
            cubePositionNumber++;


        }
        // The three item blocks differ only in the index passed to CubeItemBroken: 0, 1 or 2. All
        // three record an Item slot and use head prefab 1.
        if (tilemap.GetTile(position).name == "ItemCubeApple")
        {
            CubeItemBroken(position, 0);
            tilemap.SetTile(position, tile[3]);
            cubePosition[cubePositionNumber] = position;
            cubePositionTime[cubePositionNumber] = 1.0f;
            cubeType[cubePositionNumber] = "Item";
            Instantiate(floatCubeEffect, position, Quaternion.identity);
            Instantiate(cubeHeadGroup[1], new Vector3(position.x + 0.5f, position.y + 0.5f, position.z), Quaternion.identity);
            cubePositionNumber++;
        }
        if (tilemap.GetTile(position).name == "ItemCubeCheese")
        {
            CubeItemBroken(position, 1);
            tilemap.SetTile(position, tile[3]);
            cubePosition[cubePositionNumber] = position;
            cubePositionTime[cubePositionNumber] = 1.0f;
            cubeType[cubePositionNumber] = "Item";
            Instantiate(floatCubeEffect, position, Quaternion.identity);
            Instantiate(cubeHeadGroup[1], new Vector3(position.x + 0.5f, position.y + 0.5f, position.z), Quaternion.identity);
            cubePositionNumber++;
        }
        if (tilemap.GetTile(position).name == "ItemCubeFoodMore")
        {
            CubeItemBroken(position, 2);
            tilemap.SetTile(position, tile[3]);
            cubePosition[cubePositionNumber] = position;
            cubePositionTime[cubePositionNumber] = 1.0f;
            cubeType[cubePositionNumber] = "Item";
            Instantiate(floatCubeEffect, position, Quaternion.identity);
            Instantiate(cubeHeadGroup[1], new Vector3(position.x + 0.5f, position.y + 0.5f, position.z), Quaternion.identity);
            cubePositionNumber++;
        }
        // A plain block yields nothing and starts no break effect; it turns into tile[3], records
        // a Block slot so tile[1] comes back, and plays the collider sound.
        if (tilemap.GetTile(position).name == "block")
        {

            tilemap.SetTile(position, tile[3]);
            cubePosition[cubePositionNumber] = position;
            cubePositionTime[cubePositionNumber] = 1.0f;
            cubeType[cubePositionNumber] = "Block";
            Instantiate(floatCubeEffect, position, Quaternion.identity);
            Instantiate(cubeHeadGroup[2], new Vector3(position.x + 0.5f, position.y + 0.5f, position.z), Quaternion.identity);
            cubePositionNumber++;
            cubeColliderSound.GetComponent<AudioSource>().Play();
        }
        // Uses head prefab 4, and its slot later restores tile[6].
        if (tilemap.GetTile(position).name == "BrokenBlock")
        {

            tilemap.SetTile(position, tile[3]);
            cubePosition[cubePositionNumber] = position;
            cubePositionTime[cubePositionNumber] = 1.0f;
            cubeType[cubePositionNumber] = "BrokenBlock";
            Instantiate(floatCubeEffect, position, Quaternion.identity);
            Instantiate(cubeHeadGroup[4], new Vector3(position.x + 0.5f, position.y + 0.5f, position.z), Quaternion.identity);
            cubePositionNumber++;
            cubeColliderSound.GetComponent<AudioSource>().Play();
        }
        // A used block records a Used slot with head prefab 3, and it comes back as tile[0].
        if (tilemap.GetTile(position).name == "Cube(used)" && tilemap.GetTile(position).name != "null")
        {
            tilemap.SetTile(position, tile[3]);
            cubePosition[cubePositionNumber] = position;
            cubePositionTime[cubePositionNumber] = 1.0f;
            cubeType[cubePositionNumber] = "Used";
            Instantiate(floatCubeEffect, position, Quaternion.identity);
            Instantiate(cubeHeadGroup[3], new Vector3(position.x + 0.5f, position.y + 0.5f, position.z), Quaternion.identity);
            cubePositionNumber++;
            cubeColliderSound.GetComponent<AudioSource>().Play();
        }
        // The tile is left in place and no slot is recorded, so each hit on this block spawns item
        // 0 again.
        if (tilemap.GetTile(position).name == "ItemCubeAppleCyclic")
        {

            CubeItemBroken(position, 0);
        }
        if (tilemap.GetTile(position).name == "ItemCubeDeadStar")
        {
            // brokenItem[5] is a single existing object, so while it is active a further hit does
            // not move it. The block is still swapped and recorded either way.
            if (!brokenItem[5].active)
            {
                brokenItem[5].transform.position = new Vector3(position.x + 0.5f, position.y + 0.5f, position.z);
                brokenItem[5].active = true;

            }
            tilemap.SetTile(position, tile[3]);
            cubePosition[cubePositionNumber] = position;
            cubePositionTime[cubePositionNumber] = 1.0f;
            cubeType[cubePositionNumber] = "Item";
            Instantiate(floatCubeEffect, position, Quaternion.identity);
            Instantiate(cubeHeadGroup[1], new Vector3(position.x + 0.5f, position.y + 0.5f, position.z), Quaternion.identity);
            cubePositionNumber++;
        }
    }
    /// <summary>
    /// Any of the listed tile names is broken and cleared; other names are left alone. Once a cell
    /// has been cleared, the next name read throws to Broken, and Broken's catch does nothing for
    /// type 2.
    /// </summary>
    public void CellTileDestoryDown(Vector3Int position, Collider2D collision)
    {
        if (tilemap.GetTile(position).name == "ground1")
        {
            blockPoolScript.InvokeStageBrickBreak(position);
            tilemap.SetTile(position, null);
        }
        if (tilemap.GetTile(position).name == "R belt")
        {
            blockPoolScript.InvokeStageBrickBreak(position);
            tilemap.SetTile(position, null);
        }
        if (tilemap.GetTile(position).name == "L belt")
        {
            blockPoolScript.InvokeStageBrickBreak(position);
            tilemap.SetTile(position, null);
        }
        if (tilemap.GetTile(position).name == "Cube")
        {
            blockPoolScript.InvokeStageBrickBreak(position);
            tilemap.SetTile(position, null);
        }
        if (tilemap.GetTile(position).name == "Cube(used)")
        {
            blockPoolScript.InvokeStageBrickBreak(position);
            tilemap.SetTile(position, null);
        }
        if (tilemap.GetTile(position).name == "block")
        {
            blockPoolScript.InvokeStageBrickBreak(position);
            tilemap.SetTile(position, null);
        }
        if (tilemap.GetTile(position).name == "BrokenBlock")
        {
            blockPoolScript.InvokeStageBrickBreak(position);
            tilemap.SetTile(position, null);
        }
        if (tilemap.GetTile(position).name == "ItemCube(used)")
        {
            blockPoolScript.InvokeStageBrickBreak(position);
            tilemap.SetTile(position, null);
        }
        if (tilemap.GetTile(position).name == "ItemCube")
        {
            blockPoolScript.InvokeStageBrickBreak(position);
            tilemap.SetTile(position, null);
        }
    }
    /// <summary>
    /// Clears the cell whatever it holds, after the break effect; the collider is not read.
    /// </summary>
    public void CellTileDestroyAll(Vector3Int position, Collider2D collision)
    {

        blockPoolScript.InvokeStageBrickBreak(position);
        tilemap.SetTile(position, null);

    }
    /// <summary>
    /// Same unconditional clear, for callers that have no collider.
    /// </summary>
    public void CellTileDestroyAll(Vector3Int position)
    {


        blockPoolScript.InvokeStageBrickBreak(position);
        tilemap.SetTile(position, null);

    }
    /// <summary>
    /// Each test is independent and runs in full, so a collider whose name and tag both match
    /// triggers more than one pattern. The other collider's transform position is used as the
    /// contact point.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collision)
    {
        // Any object with this exact name that enters the trigger is destroyed, and no tile is
        // changed for it.
        if (collision.transform.name == "spike_1_6")
        {
            Destroy(collision.gameObject);
        }
        if ((collision.transform.name == "CubeBroken"))
        {//1
            Broken(collision.transform.position, collision, 1);
        }
        if ((collision.transform.tag == "RocketSmasher"))
        {//横3
            Broken(collision.transform.position, collision, 3);
        }

        if ((collision.transform.tag == "DeadLaser"))
        {//6
            Broken(collision.transform.position, collision, 6);
        }
        if ((collision.transform.tag == "RocketSmasherVertical"))
        {//4
            // Both vertical rocket tags map to pattern 4, the three-cell row.
            Broken(collision.transform.position, collision, 4);
        }
        if ((collision.transform.tag == "RocketSmasherVerticalPierce"))
        {//4
            Broken(collision.transform.position, collision, 4);
        }

        if ((collision.transform.name == "GroundBroken"))
        {//地面震
            Broken(collision.transform.position, collision, 2);
        }
    }
    /// <summary>
    /// Called on every physics step while the colliders overlap, so these sources keep breaking
    /// cells for as long as they stay inside the trigger.
    /// </summary>
    void OnTriggerStay2D(Collider2D collision)
    {
        if ((collision.transform.name == "GroundBroken"))
        {//地面震
            Broken(collision.transform.position, collision, 2);
        }
        if ((collision.transform.name == "DestoryCellAllCloud"))
        {
            Broken(collision.transform.position, collision, 6);
        }
        if ((collision.transform.tag == "FireBall(NoCoin)"))
        {
            Broken(collision.transform.position, collision, 5);
        }
    }
    /// <summary>
    /// Only plays the break sound; the position argument is not read.
    /// </summary>
    public void CubeBroken(Vector3Int position)
    {
        cubeBrokenSound.GetComponent<AudioSource>().Play();
    }
    public void CubeCoinBroken(Vector3Int position)
    {
        cubeBrokenSound.GetComponent<AudioSource>().Play();
        // The loop bound is re-rolled on every check (1 to 9), so at least one coin always spawns
        // and at most nine. For example, rolls of 5, 3 and 2 give coins at i = 0 and 1, then stop
        // at i = 2.
        for (int i = 0; i < Random.Range(1, 10); i++)
        {
            GameObject Coin = Instantiate(coinGameObject, new Vector3(position.x + 0.5f, position.y, position.z), Quaternion.identity);
            // Each coin starts at the bottom centre of the cell and gets an integer impulse:
            // sideways -200 to 199 and upward 500 to 999.
            Coin.GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.Range(-200, 200), Random.Range(500, 1000)));
        }
    }
    public void CubeCoinBroken1(Vector3Int position)
    {
        cubeBrokenSound.GetComponent<AudioSource>().Play();
        // Launches a single brokenItem[0] with a sideways force from 0 to 199, so it always drifts
        // right or straight up.
        GameObject Coin = Instantiate(brokenItem[0], new Vector3(position.x + 0.5f, position.y, position.z), Quaternion.identity);
        Coin.GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.Range(0, 200), Random.Range(500, 1000)));
    }
    /// <summary>
    /// The int parameter cubeType hides the string array field of the same name, so every test in
    /// this method reads the argument.
    /// </summary>
    public void CubeItemBroken(Vector3Int position, int cubeType)
    {
        cubeBrokenSound.GetComponent<AudioSource>().Play();
        if (cubeType == 0)
        {
            GameObject Coin = Instantiate(brokenItem[0], new Vector3(position.x + 0.5f, position.y, position.z), Quaternion.identity);
            Coin.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 700));
        }
        if (cubeType == 1)
        {
            GameObject Coin = Instantiate(brokenItem[1], new Vector3(position.x + 0.5f, position.y, position.z), Quaternion.identity);
            Coin.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 700));
        }
        // Kind 2 launches three items together, pushed left, right and straight up, so they spread
        // apart.
        if (cubeType == 2)
        {
            GameObject Coin = Instantiate(brokenItem[2], new Vector3(position.x + 0.5f, position.y, position.z), Quaternion.identity);
            Coin.GetComponent<Rigidbody2D>().AddForce(new Vector2(-100, 700));
            GameObject Coin1 = Instantiate(brokenItem[3], new Vector3(position.x + 0.5f, position.y, position.z), Quaternion.identity);
            Coin1.GetComponent<Rigidbody2D>().AddForce(new Vector2(100, 700));
            GameObject Coin2 = Instantiate(brokenItem[4], new Vector3(position.x + 0.5f, position.y, position.z), Quaternion.identity);
            Coin2.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 700));
        }
    }
    private void spawnItme()
    {
    }
}
