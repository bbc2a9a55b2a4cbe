/*
 * Flies to the target in 0.2 s while popping to full scale in 0.1 s, shrinking back to zero over
 * the next 0.1 s, and fading in.
 */
using UnityEngine;
using DG.Tweening;
public class DeadStarDotScript : MonoBehaviour
{
    [SerializeField] private SpriteRenderer spriteRenderer;
    [SerializeField] private GameObject targetObject;
    void Start()
    {
        transform.DOMove(new Vector3(targetObject.transform.position.x, targetObject.transform.position.y, targetObject.transform.position.z), 0.2f);
        transform.DOScale(new Vector3(1f,1f,1f), 0.1f);
        transform.DOScale(new Vector3(0f, 0f, 0f), 0.1f).SetDelay(0.1f);
        spriteRenderer.DOFade(1f, 0.1f);
    }

    // Update is called once per frame
    void Update()
    {
    }
}
