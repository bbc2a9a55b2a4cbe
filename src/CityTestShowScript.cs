/*
 * Fades a Text in over showTime while sliding it to targetPositionX over keepTime, then fades it
 * out over hideTime, optionally tinting it.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class CityTestShowScript : MonoBehaviour
{
    [SerializeField]
    private float showTime;
    [SerializeField]
    private float keepTime;
    [SerializeField]
    private float hideTime;
    [SerializeField]
    private float targetPositionX;
    [SerializeField]
    private bool isSelectColor;

    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Text>().DOFade(1.0f, showTime);
        transform.DOLocalMoveX(targetPositionX, keepTime);
        // The delay holds the fade-out until keepTime has elapsed, which is when the slide ends.
        GetComponent<Text>().DOFade(0.0f, hideTime).SetDelay(keepTime);
        if(isSelectColor == true)
        {
            GetComponent<Text>().DOColor(new Color(255, 0, 0), 2f);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
