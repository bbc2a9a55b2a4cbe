/*
 * Once isCreat is set, activates tarObj2 and spawns an active copy of tarObj at this object's
 * local position, then keeps spawning one per second through Invoke.
 */
using UnityEngine;

public class CreatDashMouseScript : MonoBehaviour
{
    public bool isCreat;

    [SerializeField]
    private GameObject tarObj;
    [SerializeField]
    private GameObject tarObj2;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (isCreat)
        {
            CreateMouse();
            tarObj2.active = true;
            // Resetting the flag starts the chain only once; setting isCreat again would add a
            // second chain.
            isCreat = false;
        }
    }

    void CreateMouse()
    {
        GameObject tarObj_ = Instantiate(tarObj, new Vector3(transform.localPosition.x, transform.localPosition.y, transform.localPosition.z), Quaternion.identity) as GameObject;
        tarObj_.active = true;

        Invoke("CreateMouse", 1);
    }
}
