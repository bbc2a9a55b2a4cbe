using UnityEngine;

public class Gear1_6Script : MonoBehaviour
{
    [SerializeField]
    private bool isHit;//是否击中

    /// <summary> 加重组件 </summary>
    [SerializeField]
    private Rigidbody2D rigidbody2D;
    [SerializeField]
    private CyberDragon1_6Script cyberDragon1_6Script;
    // Start is called before the first frame update
    void Start()
    {
        //设定父物体为null
        transform.parent = null;
        //初始化赋值
        cyberDragon1_6Script = GameObject.Find("CyberDragon").GetComponent<CyberDragon1_6Script>();
        // A gear spawned between y -4 and 1.5 counts as in line, and calls GearXianshu on
        // CreateGearCtrl once.
        if (transform.position.y > -4 && transform.position.y < 1.5f)
        {
            GameObject.Find("CreateGearCtrl").GetComponent<CreateGear1_6Script>().GearXianshu();
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (!isHit)
        {
            // In-line gears head for (275, -2.7) at 19 units per second; all others drift right at
            // the same speed.
            if (transform.position.y > -4 && transform.position.y < 1.5f)
            {
                transform.position = Vector3.MoveTowards(transform.position, new Vector3(275f, -2.7f, 1),19 * Time.deltaTime);
            }
            else
            {
                transform.position = new Vector3(transform.position.x + 19 * Time.deltaTime, transform.position.y, transform.position.z);
            }
        }
        else
        {
            // On a hit the gear falls away under gravity, and Act2Hit is called only once because
            // the script then disables itself.
            rigidbody2D.gravityScale = 4;
            rigidbody2D.velocity = new Vector2(-5, 5);
            cyberDragon1_6Script.Act2Hit();
            this.enabled = false;
        }

        // MoveTowards lands exactly on its target, so the exact y comparison holds once the gear
        // arrives.
        if(transform.position.x > 274.8f && transform.position.y == -2.7f)
        {
            isHit = true;
        }
    }
}
