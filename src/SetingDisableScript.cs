using UnityEngine;

public class SetingDisableScript : MonoBehaviour
{
    [SerializeField]
    GameObject[] targetObject;
    RectTransform rectTransform;
    // Start is called before the first frame update
    void Start()
    {
        rectTransform = GetComponent<RectTransform>();
    }

    // Update is called once per frame
    void Update()
    {
        // The float comparison is exact: the two targets show only while the panel sits at exactly
        // x 0, so any slide must end on 0.
        if (rectTransform.localPosition.x == 0)
        {
            targetObject[0].active = true;
            targetObject[1].active = true;
        }else
        {
            targetObject[0].active = false;
            targetObject[1].active = false;
        }
    }
}
