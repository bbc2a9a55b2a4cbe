/*
 * Matches this object's tint each frame to the colour of the SystemColor sprite under the System
 * object. The colour goes to the object's own SpriteRenderer when mode is 0, or to its Tilemap
 * when mode is 1. When isNellObj is set, it also copies that colour onto twelve renderers taken
 * from Nell_Script's part animators. Those renderers are collected one second after Start.
 */
using UnityEngine;

public class GetSystemColorScript : MonoBehaviour
{
    [SerializeField]
    private SpriteRenderer spriteRenderer;
    private SpriteRenderer selfSpriteRenderer;//自身颜色
    [SerializeField]
    private UnityEngine.Tilemaps.Tilemap tilemap;
    [SerializeField]
    private int mode;//0:SpriteRenderer 1:Tilemap
    [SerializeField]
    private bool isNellObj;//去纳可的下半身颜色变换（需纳可选）

    [SerializeField]
    private Nell_Script nell_Script;
    [SerializeField]
    private SpriteRenderer[] nellOtherAnim;

    // Start is called before the first frame update
    void Start()
    {
        // The Tilemap and the source renderer are both looked up here, replacing any Inspector
        // values. Other mode values leave the targets unset, and Update then skips them.
        if(mode == 0)
            selfSpriteRenderer = GetComponent<SpriteRenderer>();
        if(mode == 1)
            tilemap = GetComponent<UnityEngine.Tilemaps.Tilemap>();
        spriteRenderer = GameObject.Find("System").transform.Find("SystemColor").GetComponent<SpriteRenderer>();


        if (isNellObj)
        {
            // Until GetNellObj runs, Update's copy hits unset entries, and the empty catch
            // swallows the exception.
            Invoke("GetNellObj", 1f);
        }
    }

    private void GetNellObj()
    {
        // nellOtherAnim must hold at least twelve elements. nell_Script must be assigned in the
        // Inspector, because nothing here looks it up.
        nellOtherAnim[0] = nell_Script.nellNude.GetComponent<SpriteRenderer>();
        nellOtherAnim[1] = nell_Script.nellClotherAnimator.GetComponent<SpriteRenderer>();
        nellOtherAnim[2] = nell_Script.nellFaceAnimator.GetComponent<SpriteRenderer>();
        nellOtherAnim[3] = nell_Script.nellHatAnimator.GetComponent<SpriteRenderer>();
        nellOtherAnim[4] = nell_Script.nellPendantsAnimator.GetComponent<SpriteRenderer>();
        nellOtherAnim[5] = nell_Script.nellFaceOrnamentAnimator.GetComponent<SpriteRenderer>();
        nellOtherAnim[6] = nell_Script.nellCapeAnimator.GetComponent<SpriteRenderer>();
        nellOtherAnim[7] = nell_Script.nellCapeAhadAnimator.GetComponent<SpriteRenderer>();
        nellOtherAnim[8] = nell_Script.nellTrousersAnimator.GetComponent<SpriteRenderer>();
        nellOtherAnim[9] = nell_Script.nellShoesAnimator.GetComponent<SpriteRenderer>();
        nellOtherAnim[10] = nell_Script.nellTrousersAnimator.GetComponent<SpriteRenderer>();
        nellOtherAnim[11] = nell_Script.nellTailAnimator.GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        if (mode == 0)
            selfSpriteRenderer.color = spriteRenderer.color;
        if (mode == 1)
            tilemap.color = spriteRenderer.color;

        if (isNellObj)
        {
            // Any exception silently stops the remaining assignments for this frame, so one
            // missing part leaves the later parts untinted.
            try
            {
                nellOtherAnim[0].color = spriteRenderer.color;
                nellOtherAnim[1].color = spriteRenderer.color;
                nellOtherAnim[2].color = spriteRenderer.color;
                nellOtherAnim[3].color = spriteRenderer.color;
                nellOtherAnim[4].color = spriteRenderer.color;
                nellOtherAnim[5].color = spriteRenderer.color;
                nellOtherAnim[6].color = spriteRenderer.color;
                nellOtherAnim[7].color = spriteRenderer.color;
                nellOtherAnim[8].color = spriteRenderer.color;
                nellOtherAnim[9].color = spriteRenderer.color;
                nellOtherAnim[10].color = spriteRenderer.color;
                nellOtherAnim[11].color = spriteRenderer.color;
            }
            catch
            {

            }
        }

    }

}
