/*
 * On start, sets this sprite's alpha to startX while keeping its colour, then fades it with
 * DOTween to endY over 0.5 seconds; both fields hold alpha values.
 */
using UnityEngine;
using DG.Tweening;

public class AlphaXToYScript : MonoBehaviour
{
    [SerializeField]
    private float startX;
    [SerializeField]
    private float endY;

    void Start()
    {
        GetComponent<SpriteRenderer>().color = new Color
                   (GetComponent<SpriteRenderer>().color.r,
                    GetComponent<SpriteRenderer>().color.g,
                    GetComponent<SpriteRenderer>().color.b,
                    startX);

        GetComponent<SpriteRenderer>().DOFade(endY, 0.5f);
    }

    void Update()
    {
    }
}
