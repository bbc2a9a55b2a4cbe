/*
 * Works like the staged mole activation, but keyed on cameraObj's x and ordered for travel toward
 * lower x. Eight groups each have a window that moves left from 265–320 down to "60 or below". A
 * group switches on all its objects when the camera enters its window while its first object is
 * still inactive. After that the group is never checked again. Every array needs at least one
 * element.
 */
using UnityEngine;

public class MouseGroupCtrl1_4X : MonoBehaviour
{
    [SerializeField]
    private GameObject cameraObj;
    [SerializeField]
    private GameObject[] MouseGroupPart1;
    [SerializeField]
    private GameObject[] MouseGroupPart2;
    [SerializeField]
    private GameObject[] MouseGroupPart3;
    [SerializeField]
    private GameObject[] MouseGroupPart4;
    [SerializeField]
    private GameObject[] MouseGroupPart5;
    [SerializeField]
    private GameObject[] MouseGroupPart6;
    [SerializeField]
    private GameObject[] MouseGroupPart7;
    [SerializeField]
    private GameObject[] MouseGroupPart8;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(MouseGroupPart1[0].active == false)
        {
            // Windows overlap heavily. At camera x = 180, Part3 (168–235) and Part4 (140–200) both
            // qualify and switch on together.
            if(cameraObj.transform.position.x >= 265f && cameraObj.transform.position.x <= 320f)
            {
                for(int i = 0; i < MouseGroupPart1.Length; i++)
                {
                    MouseGroupPart1[i].active = true;
                }
            }
        }

        if(MouseGroupPart2[0].active == false)
        {
            // Only element 0 gates the group. If something deactivates element 0 later while the
            // camera is still in range, every object in the group is set active again.
            if(cameraObj.transform.position.x >= 203f && cameraObj.transform.position.x <= 292f)
            {
                for(int i = 0; i < MouseGroupPart2.Length; i++)
                {
                    MouseGroupPart2[i].active = true;
                }
            }
        }

        if(MouseGroupPart3[0].active == false)
        {
            if(cameraObj.transform.position.x >= 168f && cameraObj.transform.position.x <= 235f)
            {
                for(int i = 0; i < MouseGroupPart3.Length; i++)
                {
                    MouseGroupPart3[i].active = true;
                }
            }
        }

        if(MouseGroupPart4[0].active == false)
        {
            if(cameraObj.transform.position.x >= 140f && cameraObj.transform.position.x <= 200f)
            {
                for(int i = 0; i < MouseGroupPart4.Length; i++)
                {
                    MouseGroupPart4[i].active = true;
                }
            }
        }

        if(MouseGroupPart5[0].active == false)
        {
            if(cameraObj.transform.position.x >= 100f && cameraObj.transform.position.x <= 172f)
            {
                for(int i = 0; i < MouseGroupPart5.Length; i++)
                {
                    MouseGroupPart5[i].active = true;
                }
            }
        }

        if(MouseGroupPart6[0].active == false)
        {
            if(cameraObj.transform.position.x >= 60f && cameraObj.transform.position.x <= 123f)
            {
                for(int i = 0; i < MouseGroupPart6.Length; i++)
                {
                    MouseGroupPart6[i].active = true;
                }
            }
        }

        if(MouseGroupPart7[0].active == false)
        {
            if(cameraObj.transform.position.x >= 34f && cameraObj.transform.position.x <= 92f)
            {
                for(int i = 0; i < MouseGroupPart7.Length; i++)
                {
                    MouseGroupPart7[i].active = true;
                }
            }
        }

        if(MouseGroupPart8[0].active == false)
        {
            // Part8 has no lower bound, so any camera x at or below 60 triggers it.
            if(cameraObj.transform.position.x <= 60f)
            {
                for(int i = 0; i < MouseGroupPart8.Length; i++)
                {
                    MouseGroupPart8[i].active = true;
                }
            }
        }

    }
}
