/*
 * After delayTime, bobs the object up 0.25 units and back over two seconds, repeating. Each cycle
 * reschedules the next, and clearing isOn stops it after the current cycle.
 */
using DG.Tweening;
using UnityEngine;

public class LazerShooterFloatScript : MonoBehaviour
{
    [SerializeField]
    private float delayTime;

    public bool isOn = true;

    private void Start()
    {
        Invoke("ObjectFloat", delayTime);
    }

    private void Update()
    {
    }

    private void ObjectFloat()
    {
        if (isOn)
        {
            transform.DOMoveY(transform.position.y + 0.25f, 1f);
            // Both tweens use the y read at call time. The second one returns to that start after
            // the first finishes.
            transform.DOMoveY(transform.position.y, 1f).SetDelay(1f);
            Invoke("ObjectFloat", 2f);
        }
    }
}
