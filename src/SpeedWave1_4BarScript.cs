/*
 * Knocks back objects named "barAttack" or "sighAttack" that enter. Each one gets a fixed
 * velocity, its DeadArea child turned on, rotation started and sound played. DeadArea's active
 * state also marks the object as already hit, so each object is launched only once.
 */
using UnityEngine;

public class SpeedWave1_4BarScript : MonoBehaviour
{
    [SerializeField] private AudioSource[] effectSound;
    private float n;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "barAttack")
        {
            if (!collision.transform.Find("DeadArea").gameObject.active)
            {
                collision.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezePositionX;
                collision.GetComponent<Rigidbody2D>().velocity = new Vector2(-9, 16);
                collision.transform.Find("DeadArea").gameObject.active = true;
                collision.GetComponent<BarScriptRotation1_4>().isRotate = true;
                effectSound[0].Play();
                // The bar hit sound is raised by 0.05 pitch after each hit, so four hits leave it
                // 0.2 above where it started.
                effectSound[0].pitch += 0.05f;
            }
        }

        if (collision.name == "sighAttack")
        {
            if (!collision.transform.Find("DeadArea").gameObject.active)
            {
                collision.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezePositionX;
                collision.GetComponent<Rigidbody2D>().velocity = new Vector2(-15, 5);
                collision.transform.Find("DeadArea").gameObject.active = true;
                collision.GetComponent<BarScriptRotation1_4>().isRotate = true;
                effectSound[1].Play();
                effectSound[2].Play();
            }
        }
    }
}
