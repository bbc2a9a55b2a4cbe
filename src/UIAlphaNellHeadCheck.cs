/*
 * Fades ten images and two texts to 0.3 alpha while the player's screen position falls inside
 * either of two rectangles, or while isTrueHide is set from outside. Otherwise all of them go back
 * to full opacity.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIAlphaNellHeadCheck : MonoBehaviour
{
    [SerializeField] new Camera camera;//摄像机
    [SerializeField] GameObject nell;//对应按键角色
    [SerializeField] Image[] image;//图片引索
    [SerializeField] Text[] text;

    [SerializeField]bool isHide;
    /// <summary>
    /// This flag is not written here; when true it forces the fade whatever the player's position.
    /// </summary>
    public bool isTrueHide;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // The rectangles are y 452–585 with x 0–555, or y 400–585 with x 0–152, and all bounds are
        // exclusive. For example, the point (100, 420) falls only in the second rectangle.
        if (camera.WorldToScreenPoint(nell.transform.position).y > 452f && camera.WorldToScreenPoint(nell.transform.position).y < 585f && camera.WorldToScreenPoint(nell.transform.position).x > 0f && camera.WorldToScreenPoint(nell.transform.position).x < 555f || camera.WorldToScreenPoint(nell.transform.position).y > 400f && camera.WorldToScreenPoint(nell.transform.position).y < 585f && camera.WorldToScreenPoint(nell.transform.position).x > 0f && camera.WorldToScreenPoint(nell.transform.position).x < 152f)
        {
            isHide = true;
        }
        else
        {
            isHide = false;
        }

        if (isHide==true||isTrueHide==true)
        {
            // The image array needs at least ten entries and the text array at least two, or an
            // IndexOutOfRangeException is thrown.
            for (int i = 0; i < 10; i++)
            {
                image[i].color = new Color(1, 1, 1, 0.3f);
            }
            text[0].color = new Color(1, 1, 1, 0.3f);
            text[1].color = new Color(1, 1, 1, 0.3f);
        }
        else if (isHide == false&&isTrueHide==false)
        {
            for (int i = 0; i < 10; i++)
            {
                image[i].color = new Color(1, 1, 1, 1);
            }
            text[0].color = new Color(1, 1, 1, 1);
            text[1].color = new Color(1, 1, 1, 1);
        }
    }
}
