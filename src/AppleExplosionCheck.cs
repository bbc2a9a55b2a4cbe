/*
 * Reacts to contact through either a trigger or a collision, choosing its effect from
 * actionNumber. Action 0 on layer 8 spawns the boom prefab here and destroys or relocates the
 * parent. Action 1 on layer 8 releases two target objects pushed apart sideways and hides the
 * parent. Action 2 on layer 8 or 9 spawns the boom and can destroy the parent. Both handlers run
 * the same branches, and the collision path also sets each released object's height to 0.2.
 */
using UnityEngine;
using DG.Tweening;

public class AppleExplosionCheck : MonoBehaviour
{
    [SerializeField]
    private GameObject boom;
    [SerializeField]
    private bool isBoom = true;
    /// <summary>
    /// When true, the boom destroys the parent object, and with it this child.
    /// </summary>
    [SerializeField]
    private bool isDestory = true;
    /// <summary>
    /// In action 0, moves the parent to (-100, 0, 0).
    /// </summary>
    [SerializeField]
    private bool isPositionX_100;
    [SerializeField]
    private int actionNumber = 0;
    [SerializeField]
    private GameObject[] targetGameobject;
    private bool isTriggerBox = false;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }


    private void OnTriggerEnter2D(Collider2D collision)
    {



        if (collision.gameObject.layer == 8 
            && actionNumber == 0)
        {
            // Spawned at the origin and then placed at this object's world position; it has no
            // parent, so its localPosition is a world position.
            GameObject instance = (GameObject)Instantiate(boom, new Vector3(0, 0, 0), Quaternion.identity);
            instance.transform.localPosition = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z);

            if (isDestory)
            {
                Destroy(this.gameObject.transform.parent.gameObject);
            }

            if (isPositionX_100)
            {
                this.transform.parent.transform.position = new Vector3(-100, 0, 0);
            }
        }


        if (collision.gameObject.layer == 8
            && actionNumber == 1)
        {
            // Each target is unparented before the parent is hidden, so it stays active, and the
            // two are pushed with forces of 20 in opposite directions along x.
            targetGameobject[0].active = true;
            targetGameobject[0].transform.parent = null;
            targetGameobject[0].GetComponent<Rigidbody2D>().AddForce(new Vector2(-20, 0));

            targetGameobject[1].active = true;
            targetGameobject[1].transform.parent = null;
            targetGameobject[1].GetComponent<Rigidbody2D>().AddForce(new Vector2(20, 0));

            this.gameObject.transform.parent.gameObject.active = false;
        }

        // Layer 9 only counts for action 2. Because actionNumber is fixed, at most one of the
        // three blocks matches a given contact.
        if (collision.gameObject.layer == 8 || collision.gameObject.layer == 9)
        {
            if (actionNumber == 2)
            {
                GameObject instance = (GameObject)Instantiate(boom, new Vector3(0, 0, 0), Quaternion.identity);
                instance.transform.localPosition = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z);

                if (isDestory)
                {
                    Destroy(this.gameObject.transform.parent.gameObject);
                }

                
            }

            
        }
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.layer == 8
            && actionNumber == 0)
        {
            GameObject instance = (GameObject)Instantiate(boom, new Vector3(0, 0, 0), Quaternion.identity);
            instance.transform.localPosition = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z);

            if (isDestory)
            {
                Destroy(this.gameObject.transform.parent.gameObject);
            }

            if (isPositionX_100)
            {
                this.transform.parent.transform.position = new Vector3(-100, 0, 0);
            }
        }


        if (collision.gameObject.layer == 8
            && actionNumber == 1)
        {
            targetGameobject[0].active = true;
            targetGameobject[0].transform.parent = null;
            targetGameobject[0].GetComponent<Rigidbody2D>().AddForce(new Vector2(-20, 0));
            targetGameobject[0].transform.position = new Vector3(targetGameobject[0].transform.position.x, 0.2f, targetGameobject[0].transform.position.z);

            targetGameobject[1].active = true;
            targetGameobject[1].transform.parent = null;
            targetGameobject[1].GetComponent<Rigidbody2D>().AddForce(new Vector2(20, 0));
            targetGameobject[1].transform.position = new Vector3(targetGameobject[1].transform.position.x, 0.2f, targetGameobject[1].transform.position.z);

            this.gameObject.transform.parent.gameObject.active = false;
        }

        if (collision.gameObject.layer == 8 || collision.gameObject.layer == 9)
        {
            if (actionNumber == 2)
            {
                GameObject instance = (GameObject)Instantiate(boom, new Vector3(0, 0, 0), Quaternion.identity);
                instance.transform.localPosition = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z);

                if (isDestory)
                {
                    Destroy(this.gameObject.transform.parent.gameObject);
                }


            }

        }
    }
}
