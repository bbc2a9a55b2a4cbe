/*
 * Spike that sets its animation from SpikeMove each frame and reacts to colliders on layer 8. The
 * object named spike_1_6 is handled as a special case: while its local y is above -8.5, touching
 * layer 8 turns off deadArea and turns on targetObj[0]. Any other spike destroys itself on that
 * contact.
 */
using UnityEngine;

public class Spike1_4Script : MonoBehaviour
{
    private Rigidbody2D rig;
    private Animator ani;
    public int SpikeMove;
    [SerializeField] private GameObject deadArea;

    [SerializeField] private GameObject[] targetObj;
    // Start is called before the first frame update
    void Start()
    {
        rig = GetComponent<Rigidbody2D>();
        ani = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // SpikeMove values other than 0 and 1 leave the animator alone.
        if (SpikeMove == 0)
        {
            ani.Play("SpikeNormal");
        }else if (SpikeMove == 1)
        {
            ani.Play("SpikeAround");
        }
    }

    private void OnTriggerStay2D(Collider2D collision)
    {
        if (this.transform.name == "spike_1_6" && collision.gameObject.layer == 8 && this.transform.localPosition.y > -8.5f)
        {
            deadArea.active = false;
            targetObj[0].active = true;
        }
        if (collision.gameObject.layer == 8 && this.transform.name != "spike_1_6")//如果碰到磚塊
        {
            // A spike without a Rigidbody2D makes this throw; the exception is swallowed so the
            // Destroy below still runs.
            try
            {
                rig.constraints = RigidbodyConstraints2D.FreezePositionX;
            }
            catch
            {

            }
            Destroy(this.gameObject);//刺消失
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Repeats the check from OnTriggerStay2D so that the first frame of contact also counts.
        if (this.transform.name == "spike_1_6" && collision.gameObject.layer == 8 && this.transform.localPosition.y > -8.5f)
        {
            deadArea.active = false;
            targetObj[0].active = true;
        }
    }
}
