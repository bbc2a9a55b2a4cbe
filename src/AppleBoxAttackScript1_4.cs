/*
 * When a collider on layer 13 or 15 enters its trigger, this box shows its explosion and wood
 * piece, unparents both and then deactivates itself.
 */
using UnityEngine;
using DG.Tweening;

public class AppleBoxAttackScript1_4 : MonoBehaviour
{
    [SerializeField]
    private GameObject RocketBoom;
    [SerializeField]
    private GameObject woodPrice;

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

        if (collision.gameObject.layer == 13 || collision.gameObject.layer == 15)
        {
            RocketBoom.active = true;
            // Unparenting comes before this object is deactivated, so the two revealed objects
            // stay active.
            RocketBoom.transform.parent = null;

            woodPrice.transform.parent = null;
            woodPrice.active = true;

            this.transform.gameObject.active = false;




        }


    }
}
