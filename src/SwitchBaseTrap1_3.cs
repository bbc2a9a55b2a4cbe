/*
 * A switch-driven trap. While actionMode is 1, it removes nellPillar, keeps Transform aimed at
 * targetObj, slides Obj right at 15 local units per second and spins Anim. A trigger from an
 * object named Nell moves actionMode to 2, which stops all of that motion.
 */
using UnityEngine;

public class SwitchBaseTrap1_3 : MonoBehaviour
{
    [SerializeField] GameObject Anim;
    [SerializeField] GameObject Obj;
    [SerializeField] bool isLeftRotation = true;
    [SerializeField] Transform Transform;
    bool isDir = true;

    [SerializeField] Transform targetObj;
    public int actionMode;
    [SerializeField] GameObject nellPillar;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(actionMode == 1)
        {
            // Destroy is called every frame in this mode; the empty catch swallows any exception
            // it raises.
            try
            {
                Destroy(nellPillar);
            }
            catch { }

            LookAtB(targetObj);
            Obj.transform.localPosition = new Vector3(Obj.transform.localPosition.x + 15 * Time.deltaTime, Obj.transform.localPosition.y, Obj.transform.localPosition.z);

            if (isLeftRotation)
            {
                // The spin is a fixed 600 degrees per frame about Z and is not scaled by
                // deltaTime; isLeftRotation only picks its sign.
                Anim.transform.Rotate(new Vector3(0,0, -600));
            }
            else
            {
                Anim.transform.Rotate(new Vector3(0, 0, 600));
            }
        }
    }

    /// <summary>
    /// Atan2 gives the direction's angle from +X, turned into degrees, and rotating about Z by it
    /// points Transform's X axis at the target. A target offset of (1, 1) gives 45 degrees.
    /// </summary>
    void LookAtB(Transform target)
    {
        Vector3 v3Dir = target.position - Transform.position;
        //右对齐，也就是X轴对齐，要得到z轴的旋转角度
        float angle = Mathf.Atan2(v3Dir.y, v3Dir.x) * Mathf.Rad2Deg;
        Transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "Nell")
        {
            actionMode = 2;
        }
    }
}
