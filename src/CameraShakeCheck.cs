/*
 * Drives CameraFollow's shake from a countdown: shaking stays on while shakeTime, which is set
 * from elsewhere, is above zero.
 */
using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine;

public class CameraShakeCheck : MonoBehaviour
{
    public float shakeTime;
    CameraFollow cameraFollow;
    public bool isWeakShake;
    void Start()
    {
        cameraFollow = gameObject.GetComponent<CameraFollow>();
    }

    // Update is called once per frame
    void Update()
    {
        shakeTime -= 1 * Time.deltaTime;
        if (shakeTime > 0)
        {
            cameraFollow.isShake = true;
        }
        else
        {
            cameraFollow.isShake = false;
        }
        if (isWeakShake)
        {
            // Lowers shake force by 0.01 per second with no lower limit.
            cameraFollow.shakeForce -= 0.01f * Time.deltaTime;
        }
    }
}
