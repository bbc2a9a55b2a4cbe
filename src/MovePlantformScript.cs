/*
 * Makes a platform carry whatever stands on it. It reparents colliding objects to itself while
 * they touch it and detaches them on exit, unless they are tagged "Smash". When isStop is set, the
 * "KeyMouse" object's MouseScript speed is set to the conveyor's speed while touching and set back
 * to 3 on leaving.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class MovePlantformScript : MonoBehaviour
{
    [SerializeField]
    private bool isStop;

    [SerializeField]
    private bool isChangedParent = true;

    [SerializeField]
    private ConveyorScript cv;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnCollisionStay2D(Collision2D collision)
    {
        // Reparenting makes a rider move with the platform's transform. "Smash" objects are left
        // alone so they keep their own parent.
        if(collision.transform.tag != "Smash")
        {
            if(isChangedParent)
            {
                collision.transform.parent = transform;
            }
            
        }
        
        // The name check is by exact GameObject name. The object must also carry a MouseScript, or
        // GetComponent returns null and the assignment throws.
        if(collision.transform.name == "KeyMouse")
        {
            if(isStop)
            {
                collision.gameObject.GetComponent<MouseScript>().moveSpeed = cv.speed;
            }
        }
    }

    void OnCollisionExit2D(Collision2D collision)
    {
        if(collision.transform.tag != "Smash")
        {
            if(isChangedParent)
            {
                collision.transform.parent = null;
            }
        }
        
        if(collision.transform.name == "KeyMouse")
        {
            if(isStop)
            {
                // On exit the speed goes back to a fixed 3, not to whatever value the mouse had
                // before it touched the platform.
                collision.gameObject.GetComponent<MouseScript>().moveSpeed = 3f;
            }
        }
    }
}
