/*
 * Slides a title image to x = 47 while fading it in; 6 seconds later it slides 20 units right and
 * fades out, and then its parent is deactivated.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class CityTitleShowScript : MonoBehaviour
{
    private bool isCanTileMove = true;

    // Start is called before the first frame update
    void Start()
    {
        transform.DOLocalMoveX(47, 0.3f);
        transform.GetComponent<Image>().DOFade(1.0f, 0.3f);

        Invoke("TileHide", 6);
    }

    void TileMove()
    {
        if (isCanTileMove)
        {
            transform.localPosition = new Vector3(transform.localPosition.x + 1f, transform.localPosition.y, transform.localPosition.z);
            Invoke("TileMove", 0.33f);
        }
    }

    void TileHide()
    {
        // Clearing the flag ends any TileMove chain, because TileMove only reschedules itself
        // while the flag is true.
        isCanTileMove = false;
        transform.DOLocalMoveX(transform.localPosition.x + 20f, 0.3f);
        transform.GetComponent<Image>().DOFade(0.0f, 0.3f);

        // The 1.5 s wait outlasts the 0.3 s tweens.
        Invoke("HideScript", 1.5f);
    }

    void HideScript()
    {
        transform.parent.gameObject.active = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
