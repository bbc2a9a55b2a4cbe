using UnityEngine;

/// <summary>
/// On the scene camera: a short screen jolt when Nell strikes the UAV shield, through the
/// CameraShakeCheck beside it, as the rocket hits do.
/// </summary>
public class BangCameraSript : MonoBehaviour
{
    public void ScreenCameraJarry()
    {
        GetComponent<CameraShakeCheck>().shakeTime = 0.2f;
    }
}
