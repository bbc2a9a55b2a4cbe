/*
 * Shows tarObj[0] at once, then reveals the rest one at a time, 0.1 s apart, at random x and y
 * -24, while the camera shakes. After 5 s, CreateOff ends both the spawning and the shaking.
 */
using UnityEngine;

public class BossDefeatAfterDestoryGroupScript : MonoBehaviour
{
    [SerializeField] private GameObject[] tarObj;
    [SerializeField] private float CDTime;
    private int nextIndex;
    [SerializeField] private CameraShakeCheck cameraShakeCheck;
    [SerializeField] private GameObject nellPosition;
    [SerializeField]private bool isCreate = true;
    // Start is called before the first frame update
    void Start()
    {
        tarObj[0].active = true;
        Invoke("CreateOff", 5f);
        cameraShakeCheck.shakeTime = 10;
    }
    void CreateOff()
    {
        isCreate = false;
        cameraShakeCheck.shakeTime = 0;
    }
     void Update()
    {
        if (isCreate)
        {
            CDTime -= 1 * Time.deltaTime;
            // nextIndex starts at 0, so element 0, already shown in Start, is moved again on the
            // first tick. The Length check keeps the index inside the array.
            if (CDTime <= 0 && nextIndex < tarObj.Length)
            {
                CDTime = 0.1f;
                tarObj[nextIndex].active = true;
                // The int overload of Random.Range excludes its upper bound, so x is a whole
                // number from 94 to 120.
                tarObj[nextIndex].transform.position = new Vector3(Random.Range(94, 121), -24, 0);
                nextIndex++;
            }
        }
    }
}
