/*
 * Runs a one-off timed sequence started from Start, where DOTween fades, scales and moves objects
 * and Invoke schedules the later steps: Ding at 2.12 s, CubeBroken at 3.15 s, Explosion at 3.3 s
 * and RecoverCamera at 4.7 s. The steps share the effectObject array, so each index must point at
 * the same scene object for every method. CubeBroken clears a patch of tiles and calls
 * MouseScript.Action1006end, and Explosion swaps which objects are visible and starts a
 * ProCamera2D shake. RecoverCamera restores camera follow limits and destroys this object. If the
 * player's hurt zone is touched first, OnTriggerEnter2D ends the sequence early.
 */
using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine;
using DG.Tweening;
public class Mouse1006AppleScript : MonoBehaviour
{
    //[0]趴地上隱藏物件
    [SerializeField]
    GameObject[] hideObject;
    //[0]初始占位符[1]砖块破掉占位物件[2]地图物件[3]摄像机[4]精灵物件[5]滑鼠破坏的地方[6]滑鼠[7]滑鼠的shadow[8]误差BOX[9]主相机[10]眼睛啊啊啊效果[11]白margin[12]w場景物件
    [SerializeField]
    GameObject[] effectObject;
    //[0]苹果鼠本体
    [SerializeField]
    GameObject targetMouse;
    //[0]時鐘滴滴滴[1]砖块破掉[2]爆炸[3]錯誤
    [SerializeField]
    AudioSource[] audioEffect;
    private void Start()
    {
        //趴地上的物件先隐藏
        hideObject[0].active = false;
        hideObject[1].active = false;
        //播放時鐘
        audioEffect[0].Play();
        //[0]初始占位符[1]砖块破掉占位物件搞到1,[11]白margin搞到0.46
        effectObject[0].GetComponent<SpriteRenderer>().DOFade(1, 2f);
        effectObject[1].GetComponent<SpriteRenderer>().DOFade(1, 2f);
        // The margin reaches 0.46 alpha at 2 s and holds there until the 0.125 s fade to 0 starts
        // at 3.1 s.
        effectObject[11].GetComponent<SpriteRenderer>().DOFade(0.46f, 2);
        //[0]初始占位符[1]砖块破掉占位物件搞到1
        effectObject[0].transform.DOScale(1, 2);
        effectObject[1].transform.DOScale(1, 2);
        //往左走搞到185
        transform.DOMoveX(185, 2f);
        transform.DOMoveY(-1, 2);
        //[3]往右走搞到168
        effectObject[3].transform.DOLocalMoveX(168, 0.75f).SetDelay(2.12f);
        //滑鼠往左走搞到174.55
        transform.DOMoveX(174.55f, 0.1f).SetDelay(3.1f);
        //滑鼠往右走搞到189
        transform.DOMoveX(189, 0.1f).SetDelay(3.2f);
        //[11]白margin搞到0
        effectObject[11].GetComponent<SpriteRenderer>().DOFade(0, 0.125f).SetDelay(3.1f);
        //[3]往右走搞到310
        effectObject[3].transform.DOLocalMoveX(310, 0.05f).SetDelay(3.11f);
        //曬秒音效
        Invoke(nameof(Ding), 2.12f);
        // CubeBroken fires at 3.15 s, halfway through the 0.1 s move to 174.55.
        Invoke(nameof(CubeBroken), 3.15f);
        Invoke(nameof(Explosion), 3.3f);
        Invoke(nameof(RecoverCamera), 4.7f);
        //[1]砖块破掉占位物件隱藏
        effectObject[1].transform.DOScale(0, 0.25f).SetDelay(3.3f);

    }
    private void Ding()
    {
        // Called at 2.12 s, the same moment effectObject[3] starts its first move.
        audioEffect[2].Play();
    }
    void Update()
    {

    }
    void RecoverCamera()
    {
        // Sets the follow bounds to an X range of 0 to 300 with Y fixed at 0, then lets X follow
        // again.
        effectObject[9].GetComponent<CameraFollow>().mixXAndY = new Vector2(0, 0);
        effectObject[9].GetComponent<CameraFollow>().maxXAndY = new Vector2(300, 0);
        //啟用搖動
        effectObject[9].GetComponent<CameraFollow>().isSlideX = true;
        //鬼鼠滾出去
        Destroy(this.gameObject);
    }
    //爆炸
    void Explosion()
    {
        //爆炸物件出現
        effectObject[5].active = true;
        // This hides effectObject[6], on which CubeBroken called Action1006end 0.15 s earlier.
        effectObject[6].active = false;
        //隱藏原先精灵
        effectObject[0].active = false;
        effectObject[4].active = false;
        //關閉滑鼠物件
        effectObject[7].active = false;
        //關閉滑鼠誤差BOX
        effectObject[8].GetComponent<BoxCollider2D>().enabled = false;
        //關閉眼睛啊啊啊效果
        effectObject[10].active = false;
        //調整時間為畫面震動期效果
        effectObject[9].GetComponent<CameraShakeCheck>().shakeTime = 0;
        //使用預製體震動效果
        ShakePreset shakePreset = ProCamera2DShake.Instance.ShakePresets[UnityEngine.Random.Range(0, ProCamera2DShake.Instance.ShakePresets.Count)];
        // Random.Range with ints excludes the upper bound, so any preset index from 0 to Count-1
        // can be chosen.
        ProCamera2DShake.Instance.Shake(shakePreset);
    }
    void CubeBroken()
    {
        //關閉時鐘
        audioEffect[0].Stop();
        audioEffect[1].Play();
        effectObject[4].active = true;
        // Sets null to remove tiles: three in column 174 (rows -4 to -2) and four each in columns
        // 170 to 173 (rows -4 to -1), 19 in all.
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(174, -4, 0), null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(174, -3, 0), null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(174, -2, 0), null);

        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(173, -4, 0), null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(173, -3, 0), null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(173, -2, 0), null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(173, -1, 0), null);

        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(172, -4, 0), null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(172, -3, 0), null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(172, -2, 0), null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(172, -1, 0), null);

        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(171, -4, 0), null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(171, -3, 0), null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(171, -2, 0), null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(171, -1, 0), null);

        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(170, -4, 0), null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(170, -3, 0), null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(170, -2, 0), null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(170, -1, 0), null);

        //w場景物件出現
        effectObject[12].active = true;
        //播放萌大老鼠狂笑啊啊啊
        effectObject[6].GetComponent<MouseScript>().Action1006end();

    }
    //碰撞觸發
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // The hit only counts once effectObject[0] has grown past 0.9 scale near the end of its 2
        // s grow-in.
        if (collision.name == "PlayerHurtZone" && effectObject[0].transform.localScale.x > 0.9f)
        {
            // Places a copy of effectObject[5] at the player's X but at this object's Y and Z.
            GameObject CaughtMOuse = Instantiate(effectObject[5], new Vector3(collision.transform.position.x, this.transform.position.y, this.transform.position.z), Quaternion.identity);
            collision.transform.parent.GetComponent<Nell_Script>().lifeCheck.GetComponent<IsLifeCheck>().isLife = false;
            CaughtMOuse.active = true;
            //播放萌大老鼠狂笑啊啊啊
            effectObject[6].GetComponent<MouseScript>().Action1006end();
            // Destroying this object also stops any Invoke steps that have not fired yet.
            Destroy(this.gameObject);
        }
    }
}
