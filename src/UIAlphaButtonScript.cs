using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fades the button to half alpha when the hero's screen position passes the thresholds (above
/// 156.5, right of 785 px), i.e. when it sits behind the button.
/// </summary>
public class UIAlphaButtonScript : MonoBehaviour
{
    [SerializeField] new Camera camera;//摄像机
    [SerializeField] GameObject nell;//对应按键角色
    [SerializeField] Image buttonImage;//图片引索

    [SerializeField]bool isHide;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        print(camera.WorldToScreenPoint(nell.transform.position).x);
        if (camera.WorldToScreenPoint(nell.transform.position).y > 156.5f && camera.WorldToScreenPoint(nell.transform.position).x > 785f)
        {
            buttonImage.color = new Color(1, 1, 1, 0.5f);
        }
        else
        {
            buttonImage.color = new Color(1, 1, 1, 1);
        }
    }
}
