/*
 * While the boss action number is below 5, the protection area collider is enabled exactly when
 * the hurt collider is disabled. From action 5 on it keeps its last state. A player attack
 * entering the enabled area activates attackObj and shakes the camera.
 */
using UnityEngine;

public class UAVProtectionAreaScript : MonoBehaviour
{
    [SerializeField]
    BoxCollider2D areaCollider;//保护区判定
    [SerializeField]
    BoxCollider2D hurtCollider;//受击区判定
    [SerializeField]
    GameObject attackObj;
    [SerializeField]
    BossBangActionScript bossBangActionScript;//Boss帮脚本
    [SerializeField] Transform targetTransform;//场景摄像机节点，用于屏幕震动

    void Start()
    {

    }
    void Update()
    {
        if (bossBangActionScript.actionNumber < 5)
        {
            areaCollider.enabled = !hurtCollider.enabled;
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.transform.name == "NellAttackZone" && areaCollider.enabled == true)
        {
            attackObj.active = true;
            targetTransform.GetComponent<BangCameraSript>().ScreenCameraJarry();
        }
    }
}
