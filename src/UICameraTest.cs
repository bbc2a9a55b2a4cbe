/*
 * Each press of the 8 key switches the camera on this object between rendering nothing and
 * rendering its original layers.
 */
using UnityEngine;

public class UICameraTest : MonoBehaviour
{
    private Camera MainCamera;
    private int initCullingMask;

    void Start()
    {
        MainCamera = this.GetComponent<Camera>();
        // The mask is captured once, so toggling back restores this value. If it is already 0,
        // both toggle states are the same.
        initCullingMask = MainCamera.cullingMask;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Alpha8))
        {
            if (MainCamera.cullingMask != 0)
            {
                MainCamera.cullingMask = 0;
            }
            else if (MainCamera.cullingMask == 0)
            {
                MainCamera.cullingMask = initCullingMask;
            }
        }
    }
}
