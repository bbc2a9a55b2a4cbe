/*
 * Every 3 seconds, unless isCtrl is set, checks whether target[1] is inactive and, if so,
 * activates target[2].
 */
using UnityEngine;
using DG.Tweening;

public class CreateGear1_6Script : MonoBehaviour
{
    [SerializeField]
    private GameObject[] target;
    [SerializeField]
    private bool isCtrl;

    // Start is called before the first frame update
    void Start()
    {
        if (!isCtrl)
        {
            CreateGear();
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void DestroyToriObj()
    {
        Destroy(target[0].gameObject);
        Destroy(target[1].gameObject);
    }

    // Private Voids

    void CreateGear()
    {
        GearXianshu();
        Invoke("CreateGear", 3f);
    }

    public void GearXianshu()
    {
        if (target[1].active == false)
        {
            // If target[2] is null or destroyed, the access throws; the catch then spawns a copy
            // of target[0] and stores its GearAnim child in target[2] for later ticks.
            try
            {
                target[2].active = true;
            }
            catch
            {
                GameObject temp = Instantiate(target[0], transform.position, Quaternion.identity) as GameObject;
                target[2] = temp.transform.FindChild("GearAnim").gameObject;
            }
        }
    }
}
