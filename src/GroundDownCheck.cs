using UnityEngine;

/// <summary>
/// Casts three rays straight down from 1.4 below the pivot, at x-0.475, x and x+0.475; a ground hit
/// on any of them within 30 units sets isOnGround.
/// </summary>
public class GroundDownCheck : MonoBehaviour
{

    /// <summary> 是否站在地面上 </summary>
    public bool isOnGround = false;
    /// <summary> 地面图层 </summary>
    public LayerMask groundLayer;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        //获取地面图层
        Vector2 start = new Vector2(transform.position.x , transform.position.y - 1.4f);//判断的起点
        // Raycast normalizes the direction, so the length argument sets the reach, not the factor
        // 30.
        Vector2 dir = Vector2.down * 30;////方向向量
        float length = 30f;//射线距离
        Debug.DrawRay(start, dir, Color.red);
        RaycastHit2D hit = Physics2D.Raycast(start, dir, length, groundLayer);


        Vector2 start2 = new Vector2(transform.position.x - 0.475f, transform.position.y - 1.4f);//判断的起点
        Vector2 dir2 = Vector2.down * 30;////方向向量
        float length2 = 30f;//射线距离
        Debug.DrawRay(start2, dir2, Color.red);
        RaycastHit2D hit2 = Physics2D.Raycast(start2, dir2, length2, groundLayer);


        Vector2 start3 = new Vector2(transform.position.x + 0.475f, transform.position.y - 1.4f);//判断的起点
        Vector2 dir3 = Vector2.down * 30;////方向向量
        float length3 = 30f;//射线距离
        Debug.DrawRay(start3, dir3, Color.red);
        RaycastHit2D hit3 = Physics2D.Raycast(start3, dir3, length3, groundLayer);


        if (hit.collider == null && hit2.collider == null && hit3.collider == null)
        {
            isOnGround = false;
        }
        else if (hit.collider != null || hit2.collider != null || hit3.collider != null)
        {
            isOnGround = true;
        }
    }
}
