/*
 * Sweeps the local z rotation back and forth between point1 and point2 degrees for as long as the
 * object exists. Each swing takes speed seconds with in-out easing, and a 0.5-second pause before
 * the next swing comes from the Invoke delay.
 */
using DG.Tweening;
using UnityEngine;

public class MainMenuSearchLightScript : MonoBehaviour
{
    [SerializeField]
    private float point1;
    [SerializeField]
    private float point2;
    [SerializeField]
    private float speed;

    private void Start()
    {
        MovePoint1();
    }

    private void Update()
    {
    }

    private void MovePoint1()
    {
        transform.DOLocalRotate(new Vector3(0f, 0f, point1), speed).SetEase(Ease.InOutQuad);
        Invoke("MovePoint2", speed + 0.5f);
    }

    private void MovePoint2()
    {
        transform.DOLocalRotate(new Vector3(0f, 0f, point2), speed).SetEase(Ease.InOutQuad);
        Invoke("MovePoint1", speed + 0.5f);
    }
}
