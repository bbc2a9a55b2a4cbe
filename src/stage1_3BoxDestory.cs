/*
 * Clears a row of tiles from right to left for 25 steps, one step every quarter second. Each step
 * erases the tile at x = 152 - 2*count, y = -7 on the first two tilemaps and a 2 by 2 block at y =
 * -8 and -9 on the third. It also enables the matching explosion and gives a short gamepad
 * vibration.
 */
using UnityEngine;

public class stage1_3BoxDestory : MonoBehaviour
{
    [SerializeField]
    GameObject[] collider;
    [SerializeField]
    int count;
    [SerializeField]
    float time;
    [SerializeField]
    GameObject[] explosion;
    [SerializeField]
    GameObject[] explosionPlus;
    [SerializeField]
    GameObject[] explosionReduce;
    GamePadVibrateScript gamePadVibrateScript;
    // Start is called before the first frame update
    void Start()
    {
        count = 0;
        gamePadVibrateScript = GameObject.Find("GamePadVibrate").GetComponent<GamePadVibrateScript>();
    }

    // Update is called once per frame
    void Update()
    {
        // The timer falls 6 per second and resets to 1.5, which gives 0.25 seconds per step. The
        // first step waits the serialized time divided by 6.
        time -= 6 * Time.deltaTime;
        if(time < 0 && count < 25)
        {
            // Failures on the first two tilemaps or a missing explosion entry are swallowed, so
            // that part is skipped without stopping the sequence. The third tilemap is used
            // without a guard, so it must be present.
            try
            {
                collider[0].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(152 - count * 2, -7, 0), null);
            }
            catch
            {

            }
            try
            {
                collider[1].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(152 - count * 2, -7, 0), null);
            }
            catch
            {

            }
            try
            {
                explosion[count].active = true;
            }
            catch
            {

            }

            // For example, at count 3 the block covers x = 146 and 147. The last step, count 24,
            // covers x = 104 and 105.
            collider[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(152 - count * 2, -8, 0), null);
            collider[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(152 - count * 2, -9, 0), null);
            collider[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(152 - count * 2+1, -8, 0), null);
            collider[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(152 - count * 2+1, -9, 0), null);
            count++;
            time = 1.5f;
            gamePadVibrateScript.Vibrate(0.1f);
        }
    }
}
