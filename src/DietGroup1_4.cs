/*
 * Scripts a two-step level event around the mouse in target[4]. When it enters x 273 to 278 above
 * y 5.3, it becomes fat and its x is frozen, tiles on row 3 break and target[10] is killed. When
 * it later reaches x 271 or beyond below y 1.92, that is undone: the mouse is flipped, props are
 * swapped, target[9] is launched spinning and target[11] is killed. The fat flag makes the two
 * steps alternate.
 */
using UnityEngine;
using DG.Tweening;

public class DietGroup1_4 : MonoBehaviour
{
    [SerializeField] GameObject[] target;
    bool fat;
    bool isRun;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(target[4].transform.position.x >= 273f && target[4].transform.position.x < 278f && target[4].transform.position.y >= 5.3f && !fat)
        {
            fat = true;
            // Any exception while disabling these colliders is ignored, so the rest of the step
            // still runs.
            try
            {
                target[5].GetComponent<BoxCollider2D>().enabled = false;
                target[6].GetComponent<BoxCollider2D>().enabled = false;
                target[7].GetComponent<BoxCollider2D>().enabled = false;
                target[14].GetComponent<BoxCollider2D>().enabled = false;
            }
            catch
            {

            }
            target[0].active = false;
            target[4].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
            // The sound plays only if the mouse was not already fat.
            if (!target[4].GetComponent<MouseScript>().isFat)
            {
                target[12].GetComponent<AudioSource>().Play();
            }
            target[4].GetComponent<MouseScript>().isFat = true;
            // Clears the tiles at cells (271, 3) to (274, 3).
            target[3].GetComponent<TilemapScript>().CellTileDestroyAll(new Vector3Int(271, 3, 0));
            target[3].GetComponent<TilemapScript>().CellTileDestroyAll(new Vector3Int(272, 3, 0));
            target[3].GetComponent<TilemapScript>().CellTileDestroyAll(new Vector3Int(273, 3, 0));
            target[3].GetComponent<TilemapScript>().CellTileDestroyAll(new Vector3Int(274, 3, 0));
            target[10].GetComponent<MouseScript>().mouseHurtArea.GetComponent<IsLifeCheck>().isLife = false;

        }
        if(target[4].transform.position.x >= 271f && target[4].transform.position.y <= 1.92f && fat)
        {
            fat = false;
            target[4].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
            target[4].GetComponent<MouseScript>().isFat = false;
            // A negative x scale mirrors the mouse horizontally.
            target[4].transform.localScale = new Vector3(-1f, 1f, 1f);
            target[2].active = true;
            target[1].active = false;
            target[8].active = true;
            target[9].GetComponent<BoxCollider2D>().enabled = false;
            target[9].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.None;
            isRun = true;
            // target[9] is released with velocity (5, 20), and from now on isRun rotates it by -50
            // degrees per second every frame.
            target[9].GetComponent<Rigidbody2D>().velocity = new Vector2(5, 20);
            target[11].GetComponent<MouseScript>().mouseHurtArea.GetComponent<IsLifeCheck>().isLife = false;
        }
        if (isRun)
        {
            target[9].transform.Rotate(new Vector3(0, 0, -50) * Time.deltaTime);
        }
    }
}
