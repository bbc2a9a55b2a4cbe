using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine;
using DG.Tweening;

public class NightAndDayMaskAnimator : MonoBehaviour {

    public float speed;
    public float maxScale = 1;

    // Use this for initialization
    void Start () {
        transform.localScale = new Vector3(0, 0, 0);

    }
    // Update is called once per frame
    void Update () {

        // The -π/2 shift starts the cycle at 0; scale rises to maxScale and back every 2π/speed
        // seconds.
        float scale = (Mathf.Sin(Time.time * speed - Mathf.PI / 2) + 1) / 2 * maxScale;
        transform.localScale = new Vector3(scale, scale, scale);
    }
}
