/*
 * Once this object passes x 216.6, removes the tiles at column 218, rows 0 to 2, and activates two
 * spikes; BrokenCheck makes this happen only once.
 */
using UnityEngine;

public class DashMouseBroken1_4 : MonoBehaviour
{
    private bool BrokenCheck;
    [SerializeField] private TilemapScript tilemapScript;
    [SerializeField] private GameObject[] spike;
    void Start()
    {

    }
    void Update()
    {
        if (this.transform.position.x > 216.6f && !BrokenCheck)
        {
            BrokenCheck = true;
            tilemapScript.CellTileDestroyAll(new Vector3Int(218, 2, 0));
            tilemapScript.CellTileDestroyAll(new Vector3Int(218, 1, 0));
            tilemapScript.CellTileDestroyAll(new Vector3Int(218, 0, 0));
            spike[0].active = true;
            spike[1].active = true;
        }
    }
}
