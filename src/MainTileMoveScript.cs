/*
 * Loops two tiles so they trade places every five seconds. Start calls Move1, and Move1 and Move2
 * then schedule each other. On each call the shown tile tweens out to x = -7 over 0.5 s while the
 * other tile is snapped to x = 7 and slides in to 0.
 */
using UnityEngine;
using DG.Tweening;

public class MainTileMoveScript : MonoBehaviour
{
    [SerializeField]
    private GameObject[] tileGameObject;

    // Start is called before the first frame update
    void Start()
    {
        Invoke("Move1", 5f);
    }

    // Update is called once per frame
    void Update()
    {
    }

    private void Move1()
    {
        tileGameObject[0].transform.DOLocalMoveX(-7f, 0.5f);
        // The tile is snapped to the right edge first, so it always enters from x = 7 rather than
        // from wherever it last stopped.
        tileGameObject[1].transform.localPosition = new Vector3(7f, 0f, 0f);
        tileGameObject[1].transform.DOLocalMoveX(0f, 0.5f);
        Invoke("Move2", 5f);
    }

    private void Move2()
    {
        tileGameObject[1].transform.DOLocalMoveX(-7f, 0.5f);
        tileGameObject[0].transform.localPosition = new Vector3(7f, 0f, 0f);
        tileGameObject[0].transform.DOLocalMoveX(0f, 0.5f);
        Invoke("Move1", 5f);
    }
}
