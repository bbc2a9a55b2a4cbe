/*
 * Turns on six groups of mole objects in stages as nellObj moves right through the level. Each
 * frame, any group whose first object is still inactive is switched on when nellObj's x is inside
 * that group's window. Because only element 0 is checked, a group runs its activation once and is
 * then skipped for good. Each array must hold at least one element, or the index throws.
 */
using UnityEngine;

public class MouseGroupCtrl1_4 : MonoBehaviour
{
    [SerializeField]
    private GameObject nellObj;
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

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The windows overlap. For example, x = 130 falls inside both Part2 (100–148) and Part3
        // (124–172), so both groups can switch on in the same frame.
        if(MouseGroupPart1[0].active == false)
        {
            if(nellObj.transform.position.x >= 52f && nellObj.transform.position.x <= 90f)
            {
                for(int i = 0; i < MouseGroupPart1.Length; i++)
                {
                    MouseGroupPart1[i].active = true;
                }
            }
        }
        
        if(MouseGroupPart2[0].active == false)
        {
            if(nellObj.transform.position.x >= 100f && nellObj.transform.position.x <= 148f)
            {
                for(int i = 0; i < MouseGroupPart2.Length; i++)
                {
                    MouseGroupPart2[i].active = true;
                }
            }
        }
        
        if(MouseGroupPart3[0].active == false)
        {
            if(nellObj.transform.position.x >= 124f && nellObj.transform.position.x <= 172f)
            {
                for(int i = 0; i < MouseGroupPart3.Length; i++)
                {
                    MouseGroupPart3[i].active = true;
                }
            }
        }
        
        if(MouseGroupPart4[0].active == false)
        {
            if(nellObj.transform.position.x >= 150f && nellObj.transform.position.x <= 196f)
            {
                for(int i = 0; i < MouseGroupPart4.Length; i++)
                {
                    // For this group only, an error on one element is caught and the loop goes on
                    // to the rest, so one bad entry does not stop the others from turning on.
                    try
                    {
                        MouseGroupPart4[i].active = true;
                    }
                    catch
                    {
                    }
                }
            }
        }

        if(MouseGroupPart5[0].active == false)
        {
            // Parts 5 and 6 have only a lower bound, so once nellObj reaches 185 or 215 they
            // switch on regardless of how far it goes past.
            if(nellObj.transform.position.x >= 185f)
            {
                for(int i = 0; i < MouseGroupPart5.Length; i++)
                {
                    MouseGroupPart5[i].active = true;
                }
            }
        }

        if(MouseGroupPart6[0].active == false)
        {
            if(nellObj.transform.position.x >= 215f)
            {
                for(int i = 0; i < MouseGroupPart6.Length; i++)
                {
                    MouseGroupPart6[i].active = true;
                }
            }
        }
    }
}
