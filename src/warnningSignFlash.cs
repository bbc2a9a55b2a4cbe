/*
 * Makes obj flicker by switching its z between -20 and 0 each time a 0.01 s countdown runs out. It
 * also fades a guide sprite from opaque white to transparent over 0.4 s, after a delay of 0.4 s or
 * one chosen by the caller.
 */
using Com.LuisPedroFonseca.ProCamera2D;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class WarnningSignFlash : MonoBehaviour
{
    [SerializeField] private GameObject obj;
    [SerializeField] private SpriteRenderer guideSpriteRenderer;
    
    float two = 0;
    bool isBeh = false;

    // Start is called before the first frame update
    void Start()
    {

    }

    public void FlashGuide()
    {
        guideSpriteRenderer.color = new Color(1, 1, 1, 1);
        guideSpriteRenderer.DOFade(0, 0.4f).SetDelay(0.4f) ;
    }

    public void FlashGuideWithDelay(float a)
    {
        guideSpriteRenderer.color = new Color(1, 1, 1, 1);
        guideSpriteRenderer.DOFade(0, 0.4f).SetDelay(a);
    }

    // Update is called once per frame
    void Update()
    {
        // At 60 fps, deltaTime is about 0.0167, which is more than the 0.01 reset. So two drops to
        // zero or below every frame, and obj switches side every frame.
        two -= 1 * Time.deltaTime;

        if(two <= 0)
        {
            if(isBeh) //behind
            {
                isBeh = false;
                obj.transform.position = new Vector3(obj.transform.position.x, obj.transform.position.y, -20);
            }
            else if (!isBeh) //front
            {
                isBeh = true;
                obj.transform.position = new Vector3(obj.transform.position.x, obj.transform.position.y, 0);
            }
            two = 0.01f;
        }
    }
}
