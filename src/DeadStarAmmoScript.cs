using UnityEngine;
using Com.LuisPedroFonseca.ProCamera2D;
/// <summary>
/// Aims the missile at Nell once at spawn, then pushes the child forward every frame.
/// </summary>
public class DeadStarAmmoScript : MonoBehaviour
{
    [SerializeField] private GameObject Nell;
    [SerializeField] private GameObject aimObject; //유도 오브젝트
    [SerializeField] private GameObject shootObject; // 발사 오브젝트
    // Start is called before the first frame update
    void Start()
    {
        // Replaces any assigned reference; Start throws if no object named Nell exists.
        Nell = GameObject.Find("Nell");

        Vector3 dirVec = (Nell.transform.position - transform.position).normalized;
        this.transform.right = dirVec; //미사일이 바라보는 방향을 넬로 하기

    }

    // Update is called once per frame
    void Update()
    {
        try
        {
            // Moves along the child's local x at 20 units per second; once the child is destroyed,
            // the exception is swallowed.
            shootObject.transform.localPosition = new Vector3(shootObject.transform.localPosition.x + 20f * Time.deltaTime, shootObject.transform.localPosition.y, shootObject.transform.localPosition.z);
        }
        catch
        {
        }
    }
}
