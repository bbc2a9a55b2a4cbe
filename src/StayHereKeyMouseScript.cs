/*
 * Holds a key mouse in place. While any collider stays in a trigger flagged isMouse, the mouse
 * rigidbody is fully frozen. When Nell enters a trigger flagged isPlayer, after two seconds the
 * mouse is released to rotation-only freezing and both destoryObj and this object are destroyed.
 */
using UnityEngine;

public class StayHereKeyMouseScript : MonoBehaviour
{
    [SerializeField]
    Rigidbody2D keyMouseRigidbody2D;
    [SerializeField]
    bool isMouse, isPlayer;
    [SerializeField]
    GameObject destoryObj;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Reapplied on every physics step while a collider overlaps, so the freeze holds until
    /// GoOnHere replaces the constraints.
    /// </summary>
    private void OnTriggerStay2D(Collider2D collision)
    {
        if(isMouse)
        keyMouseRigidbody2D.constraints = RigidbodyConstraints2D.FreezeAll;
    }
    void GoOnHere()
    {
        keyMouseRigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation;
        Destroy(destoryObj);
        Destroy(this.gameObject);
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (isPlayer && collision.name == "Nell")
        {
            Invoke("GoOnHere", 2f);
        }
    }
}
