/*
 * Runs the earthquake that UnoScript starts. It plays the audio on BG[4], shakes the camera for
 * two seconds, takes move control away from the player and detaches BG[0] to BG[3] from their
 * parents. Two seconds later it shows the earth object, but only if the player is still alive. BG
 * must hold at least five entries.
 */
using UnityEngine;

public class UnoSystem : MonoBehaviour
{
    [SerializeField]
    CameraShakeCheck cameraShakeCheck;
    [SerializeField]
    GameObject earth;
    [SerializeField]
    Nell_Script nell_Script;
    [SerializeField]
    GameObject[] BG;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void StartEarthquake()
    {
        // Invoke finds the method by its name string, so renaming EarthGroupShow stops the call
        // without a compile error.
        Invoke("EarthGroupShow", 2);
        BG[4].GetComponent<AudioSource>().Play();
        cameraShakeCheck.shakeTime = 2.0F;
        nell_Script.isCanCtrlMoveSys = false;
        nell_Script.isCanCtrlMove = false;
        nell_Script.isLeftButtonPush = false;
        nell_Script.isRightButtonPush = false;
        nell_Script.isMove = false;
        for (int i = 0; i < 4; i++)
        {
            // Clearing the parent leaves these four backgrounds in world space, so they stop
            // following their former parent.
            BG[i].transform.parent = null;
        }
    }
    void EarthGroupShow()
    {
        if (nell_Script.isLife == true)
        {
            earth.active = true;
        }
    }
}
